/*
 * Reads and writes rows of the tbl_P_Ch1 table through the inherited data-access layer, building
 * each SQL statement from public fields the caller fills in before the call. There are two
 * parallel sets of methods. The plain set calls connect, runs its statement on cmd through
 * docommand or dataselect, and then calls disconnect. The _Taransaction set runs the same
 * statements on cmd1 through docommand1 and dataselect1, never calls connect or disconnect, and
 * its writers return false instead of letting an exception escape. Chek_AllReady_Updated compares
 * the stored Dt_Up, Tm_Up and ID_tbl_Users_Up stamp with a copy read earlier, and the
 * Update_LastUp methods write that stamp.
 */
using FarsiMessageBox;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Works as a parameter holder: set the fields that a method reads, then call that method. Each
    /// method binds its own fields as named parameters, so fields it does not list are left
    /// untouched in the row.
    /// </summary>
    public class tbl_P_Ch1_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Row key used in the WHERE clause of Update, Update_LastUp, Update_Is_Final_Reg,
        /// Update_BY_ID_PA and Delete, and of their _Taransaction forms. Insert does not set it.
        /// </summary>
        public Int64 _ID_tbl_P_Ch1;
        /// <summary>
        /// Bound to the M_P_Ch column by Insert and Update. The C# value is a Double.
        /// </summary>
        public Double _M_P_Ch;
        public string _Dt_P_P_Ch;
        public string _Dt_S_P_Ch;
        public string _Desc_P_Ch;
        public int _ID_tbl_D_Ch;
        /// <summary>
        /// Link column that Update_BY_ID_PA rewrites for one row and Delete_BY_ID_PA1 uses to pick
        /// rows to remove.
        /// </summary>
        public Int64 _ID_tbl_PA1;
        public string _L_rdoPersian_V_P_Ch;
        /// <summary>
        /// Written by Insert and Update_Is_Final_Reg. Update does not change it.
        /// </summary>
        public bool _Is_Final_Reg;
        public bool _Trans_Frm_Old_PCh;

        public int _ID_tbl_SalMaly;
        public int _ID_tbl_Users;
        /// <summary>
        /// These stamp fields default to empty strings and 0, so an Insert with no stamp set stores
        /// "" and 0. Chek_AllReady_Updated treats an ID_tbl_Users_Up of "" or "0" as a row that has
        /// never been edited, and returns true.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
           #region function one query 

        /// <summary>
        /// Adds one row from the current field values. All fourteen listed columns are bound, and
        /// ID_tbl_P_Ch1 is left to the database.
        /// </summary>
        public void Insert()
        {
            DataLayer.DataAccessLayer.connect();
                string querry = @"insert into tbl_P_Ch1(M_P_Ch,
                                                          Dt_P_P_Ch,
                                                          Dt_S_P_Ch,
                                                          Desc_P_Ch,
                                                          ID_tbl_D_Ch,
                                                          ID_tbl_PA1,
                                                          L_rdoPersian_V_P_Ch,
                                                          Is_Final_Reg,
                                                          Trans_Frm_Old_PCh,
                                                          ID_tbl_SalMaly, 
                                                          ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up) 
                                                          values(@_M_P_Ch,
                                                          @_Dt_P_P_Ch,
                                                          @_Dt_S_P_Ch,
                                                          @_Desc_P_Ch,
                                                          @_ID_tbl_D_Ch,
                                                          @_ID_tbl_PA1,
                                                          @_L_rdoPersian_V_P_Ch,
                                                          @_Is_Final_Reg,
                                                          @_Trans_Frm_Old_PCh,
                                                          @_ID_tbl_SalMaly, 
                                                          @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                // Each parameter name matches a placeholder in the SQL text after "@". The order
                // of the AddWithValue calls does not matter because binding is by name.
                cmd.Parameters.AddWithValue("_M_P_Ch", SqlDbType.Decimal).Value = _M_P_Ch;
                cmd.Parameters.AddWithValue("_Dt_P_P_Ch", SqlDbType.NVarChar).Value = _Dt_P_P_Ch;
                cmd.Parameters.AddWithValue("_Dt_S_P_Ch", SqlDbType.NVarChar).Value = _Dt_S_P_Ch;
                cmd.Parameters.AddWithValue("_Desc_P_Ch", SqlDbType.NVarChar).Value = _Desc_P_Ch;
                cmd.Parameters.AddWithValue("_ID_tbl_D_Ch", SqlDbType.Int).Value = _ID_tbl_D_Ch;
                cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd.Parameters.AddWithValue("_L_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value = _L_rdoPersian_V_P_Ch;
                cmd.Parameters.AddWithValue("_Is_Final_Reg", SqlDbType.Bit).Value = _Is_Final_Reg;
                cmd.Parameters.AddWithValue("_Trans_Frm_Old_PCh", SqlDbType.Bit).Value = _Trans_Frm_Old_PCh;
                // The ID_tbl_SalMaly column takes its value from the process-wide
                // GlobalVars.Global_ID_tbl_SalMaly, not from the _ID_tbl_SalMaly field. Setting
                // that field has no effect on the insert.
                cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // cmd is the command inherited from the base class and shared between calls. Its
                // parameters are cleared once the statement returns so the next method can add
                // parameters with the same names.
                docommand(querry);
                cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Rewrites only M_P_Ch, the two date strings, Desc_P_Ch and L_rdoPersian_V_P_Ch for the
        /// row whose key is _ID_tbl_P_Ch1. The link, the final flag, the transfer flag and the edit
        /// stamp each need their own method.
        /// </summary>
        public void Update()
        {
            DataLayer.DataAccessLayer.connect();
                string querry = @"update tbl_P_Ch1 set M_P_Ch=@_M_P_Ch,
                                                          Dt_P_P_Ch=@_Dt_P_P_Ch,
                                                          Dt_S_P_Ch=@_Dt_S_P_Ch,
                                                          Desc_P_Ch=@_Desc_P_Ch,
                                                          L_rdoPersian_V_P_Ch=@_L_rdoPersian_V_P_Ch
                                                          where ID_tbl_P_Ch1=@_ID_tbl_P_Ch1";


                // If no row has this key, the UPDATE changes nothing and no error is raised by
                // this code.
                cmd.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value = _ID_tbl_P_Ch1;
                cmd.Parameters.AddWithValue("_M_P_Ch", SqlDbType.Decimal).Value = _M_P_Ch;
                cmd.Parameters.AddWithValue("_Dt_P_P_Ch", SqlDbType.NVarChar).Value = _Dt_P_P_Ch;
                cmd.Parameters.AddWithValue("_Dt_S_P_Ch", SqlDbType.NVarChar).Value = _Dt_S_P_Ch;
                cmd.Parameters.AddWithValue("_Desc_P_Ch", SqlDbType.NVarChar).Value = _Desc_P_Ch;
                cmd.Parameters.AddWithValue("_L_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value = _L_rdoPersian_V_P_Ch;

                docommand(querry);
                cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Writes the last-edit stamp (Dt_Up, Tm_Up, ID_tbl_Users_Up) that Chek_AllReady_Updated
        /// later compares. Callers set _Dt_Up and _Tm_Up first.
        /// </summary>
        public void Update_LastUp()
        {
            DataLayer.DataAccessLayer.connect();
               string querry = @"update tbl_P_Ch1 set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_P_Ch1=@_ID_tbl_P_Ch1";

                cmd.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value = _ID_tbl_P_Ch1;
                cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // The editor ID comes from the first row of GlobalVars.dtPermissionUser, not from
                // _ID_tbl_Users_Up. An empty table throws at Rows[0], and a non-numeric value
                // throws in int.Parse. Either exception reaches the caller here.
                cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                docommand(querry);
                cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only the Is_Final_Reg bit of one row, so it can be toggled without touching the
        /// amounts or dates.
        /// </summary>
        public void Update_Is_Final_Reg()
        {
            DataLayer.DataAccessLayer.connect();
              string querry = @"update tbl_P_Ch1 set Is_Final_Reg=@_Is_Final_Reg
                                                 where ID_tbl_P_Ch1=@_ID_tbl_P_Ch1";


             
                cmd.Parameters.AddWithValue("_Is_Final_Reg", SqlDbType.Bit).Value = _Is_Final_Reg;
                cmd.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value = _ID_tbl_P_Ch1;

                docommand(querry);
                cmd.Parameters.Clear();


            disconnect();
        }

        /// <summary>
        /// Moves one row, chosen by _ID_tbl_P_Ch1, to the ID_tbl_PA1 value in _ID_tbl_PA1.
        /// </summary>
        public void Update_BY_ID_PA()
        {
            DataLayer.DataAccessLayer.connect();
             string querry = @"update tbl_P_Ch1 set ID_tbl_PA1=@_ID_tbl_PA1
                                                 where ID_tbl_P_Ch1=@_ID_tbl_P_Ch1";
                
                cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value = _ID_tbl_P_Ch1;

                docommand(querry);
                cmd.Parameters.Clear();

            disconnect();

        }
        /// <summary>
        /// Removes the single row whose key is _ID_tbl_P_Ch1.
        /// </summary>
        public void Delete()
        {
            DataLayer.DataAccessLayer.connect();
                string queryry = "delete tbl_P_Ch1 where ID_tbl_P_Ch1=@_ID_tbl_P_Ch1";

                cmd.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value = _ID_tbl_P_Ch1;

                docommand(queryry);
                cmd.Parameters.Clear();
           
            disconnect();
        }



        /// <summary>
        /// Removes every row that has this ID_tbl_PA1 and the current
        /// GlobalVars.Global_ID_tbl_SalMaly, which can be zero, one or many rows. Rows with the
        /// same ID_tbl_PA1 under another ID_tbl_SalMaly are kept.
        /// </summary>
        public void Delete_BY_ID_PA1()
        {
            DataLayer.DataAccessLayer.connect();
                string querry = "delete tbl_P_Ch1 where ID_tbl_PA1=@_ID_tbl_PA1 and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                docommand(querry);
                cmd.Parameters.Clear();
     
            disconnect();
        }
        /// <summary>
        /// Runs a caller-built SQL text with its own connect and disconnect and returns the
        /// resulting table. The text is used exactly as given, with no parameters bound.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable datatable = new DataTable();
            
            
            DataLayer.DataAccessLayer.connect();
            datatable = dataselect(query);
            cmd.Parameters.Clear();
            
            disconnect();
            return datatable;
        }

        #endregion

        #region  function one query Taransaction

        /// <summary>
        /// Returns true when the row can still be saved, judged against dt_Old, a table read
        /// earlier that must have a first row with ID_tbl_Users_Up, Dt_Up and Tm_Up. It returns
        /// false and shows a warning when the row was deleted, or when the stored editor ID, date
        /// or time differs. For example, if dt_Old holds ID 5 and the database now holds 7, the
        /// result is false. Any exception, such as dt_Old having no rows, is caught, shown as a
        /// message, and gives false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old,Int64 ID_tbl_P_Ch11)
        {
            try
            {
                #region Class
                ShamsiDate Shamsi = new ShamsiDate();
                #endregion


                #region Datatable and string
                DataTable dtChek = new DataTable();
                #endregion
                // The first query only tests whether the row still exists. An empty result ends
                // the check with a warning and false.
                dtChek = select("select ID_tbl_P_Ch1 from tbl_P_Ch1 where ID_tbl_P_Ch1=" + ID_tbl_P_Ch11.ToString());
                if (dtChek.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختنی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                // The second query reads the current stamp. If the row disappears between the two
                // queries, Rows[0] throws and the catch below returns false.
                dtChek = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_P_Ch1 where ID_tbl_P_Ch1=" + ID_tbl_P_Ch11.ToString());
                // A NULL column becomes "" through ToString, so a row never stamped, or stamped
                // with 0, passes at once without comparing dates or times.
                if(  dtChek.Rows[0]["ID_tbl_Users_Up"].ToString() == ""|| dtChek.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                { return true; }
                // The editor IDs are compared as strings, so "5" and "5" match, but differently
                // formatted values would not.
                if ( dtChek.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختنی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                // The date and time comparisons are delegated to ShamsiDate, and a false result
                // from either is treated as an edit by someone else. Both must pass, after the ID
                // check, for the method to reach the final true.
                if (!Shamsi.Check_Date_IS_Equal_Or_No(dtChek.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختنی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!Shamsi.Check_Time(dtChek.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختنی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception Ex)
            {
                // The exception text itself is shown to the user, and the check reports false so
                // the caller does not save.
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
               
        }
        /// <summary>
        /// Same INSERT as Insert, but on cmd1 through docommand1, with no connect or disconnect
        /// here. Whatever connection and transaction cmd1 already carries are used. The result is
        /// docommand1's bool, and any exception turns into false.
        /// </summary>
        public  bool Insert_Taransaction()
        {
            try
            {
            string querry = @"insert into tbl_P_Ch1(M_P_Ch,
                                                          Dt_P_P_Ch,
                                                          Dt_S_P_Ch,
                                                          Desc_P_Ch,
                                                          ID_tbl_D_Ch,
                                                          ID_tbl_PA1,
                                                          L_rdoPersian_V_P_Ch,
                                                          Is_Final_Reg,
                                                          Trans_Frm_Old_PCh,
                                                          ID_tbl_SalMaly, 
                                                          ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up) 
                                                          values(@_M_P_Ch,
                                                          @_Dt_P_P_Ch,
                                                          @_Dt_S_P_Ch,
                                                          @_Desc_P_Ch,
                                                          @_ID_tbl_D_Ch,
                                                          @_ID_tbl_PA1,
                                                          @_L_rdoPersian_V_P_Ch,
                                                          @_Is_Final_Reg,
                                                          @_Trans_Frm_Old_PCh,
                                                          @_ID_tbl_SalMaly, 
                                                          @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_M_P_Ch", SqlDbType.Decimal).Value = _M_P_Ch;
                cmd1.Parameters.AddWithValue("_Dt_P_P_Ch", SqlDbType.NVarChar).Value = _Dt_P_P_Ch;
                cmd1.Parameters.AddWithValue("_Dt_S_P_Ch", SqlDbType.NVarChar).Value = _Dt_S_P_Ch;
                cmd1.Parameters.AddWithValue("_Desc_P_Ch", SqlDbType.NVarChar).Value = _Desc_P_Ch;
                cmd1.Parameters.AddWithValue("_ID_tbl_D_Ch", SqlDbType.Int).Value = _ID_tbl_D_Ch;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_L_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value = _L_rdoPersian_V_P_Ch;
                cmd1.Parameters.AddWithValue("_Is_Final_Reg", SqlDbType.Bit).Value = _Is_Final_Reg;
                cmd1.Parameters.AddWithValue("_Trans_Frm_Old_PCh", SqlDbType.Bit).Value = _Trans_Frm_Old_PCh;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;


                // Parameters are cleared on both the true and false paths so cmd1 can be reused by
                // the next _Taransaction call. On the exception path the catch returns before
                // clearing.
                if (docommand1(query: querry))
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
        /// Transactional form of Update, writing the same five columns of the row keyed by
        /// _ID_tbl_P_Ch1 on cmd1.
        /// </summary>
        public  bool Update_Taransaction()
        {
            try
            {
                string querry = @"update tbl_P_Ch1 set M_P_Ch=@_M_P_Ch,
                                                          Dt_P_P_Ch=@_Dt_P_P_Ch,
                                                          Dt_S_P_Ch=@_Dt_S_P_Ch,
                                                          Desc_P_Ch=@_Desc_P_Ch,
                                                          L_rdoPersian_V_P_Ch=@_L_rdoPersian_V_P_Ch
                                                          where ID_tbl_P_Ch1=@_ID_tbl_P_Ch1";


                cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value = _ID_tbl_P_Ch1;
                cmd1.Parameters.AddWithValue("_M_P_Ch", SqlDbType.Decimal).Value = _M_P_Ch;
                cmd1.Parameters.AddWithValue("_Dt_P_P_Ch", SqlDbType.NVarChar).Value = _Dt_P_P_Ch;
                cmd1.Parameters.AddWithValue("_Dt_S_P_Ch", SqlDbType.NVarChar).Value = _Dt_S_P_Ch;
                cmd1.Parameters.AddWithValue("_Desc_P_Ch", SqlDbType.NVarChar).Value = _Desc_P_Ch;
                cmd1.Parameters.AddWithValue("_L_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value = _L_rdoPersian_V_P_Ch;


                if (docommand1(query: querry))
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
        /// Transactional form of Update_LastUp. It writes the edit stamp on cmd1, and the editor ID
        /// again comes from GlobalVars.dtPermissionUser.
        /// </summary>
        public  bool Update_LastUp_Taransaction()
        {
            try
            {
                string querry = @"update tbl_P_Ch1 set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_P_Ch1=@_ID_tbl_P_Ch1";

                cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value = _ID_tbl_P_Ch1;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // Here a missing row or a non-numeric ID in dtPermissionUser throws inside the
                // try, so the method returns false instead of passing the exception to the caller.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (docommand1(query: querry))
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
        /// Transactional form of Update_Is_Final_Reg. It sets only the Is_Final_Reg bit of one row
        /// on cmd1.
        /// </summary>
        public  bool Update_Is_Final_Reg_Taransaction()
        {
            try
            {
                string querry = @"update tbl_P_Ch1 set Is_Final_Reg=@_Is_Final_Reg
                                                 where ID_tbl_P_Ch1=@_ID_tbl_P_Ch1";



                cmd1.Parameters.AddWithValue("_Is_Final_Reg", SqlDbType.Bit).Value = _Is_Final_Reg;
                cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value = _ID_tbl_P_Ch1;


                if (docommand1(query: querry))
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
        /// Transactional form of Update_BY_ID_PA. It relinks one row to _ID_tbl_PA1 on cmd1.
        /// </summary>
        public  bool Update_BY_ID_PA_Taransaction()
        {
            try
            {
                string querry = @"update tbl_P_Ch1 set ID_tbl_PA1=@_ID_tbl_PA1
                                                 where ID_tbl_P_Ch1=@_ID_tbl_P_Ch1";

                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value = _ID_tbl_P_Ch1;

                if (docommand1(query: querry))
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
        /// Transactional form of Delete. It removes the row keyed by _ID_tbl_P_Ch1 on cmd1 and
        /// returns docommand1's result.
        /// </summary>
        public  bool Delete_Taransaction()
        {
            try
            {
                string queryry = "delete tbl_P_Ch1 where ID_tbl_P_Ch1=@_ID_tbl_P_Ch1";

                cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value = _ID_tbl_P_Ch1;
                if (docommand1(queryry))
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
        /// Transactional form of Delete_BY_ID_PA1. The filter again combines _ID_tbl_PA1 with the
        /// global ID_tbl_SalMaly, so it can remove several rows in one call.
        /// </summary>
        public  bool Delete_BY_ID_PA1_Taransaction()
        {
            try
            {
                string querry = "delete tbl_P_Ch1 where ID_tbl_PA1=@_ID_tbl_PA1 and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(querry))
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
        /// Reads with dataselect1 on cmd1 so a query can take part in the same unit of work as the
        /// _Taransaction writers. It has no try block, so exceptions from dataselect1 reach the
        /// caller.
        /// </summary>
        public  DataTable select_Taransaction(string query)
        {
            DataTable datatable = new DataTable();

            datatable = dataselect1(query);

            // Clears any parameters left on cmd1 so later transactional calls start with an empty
            // collection.
            cmd1.Parameters.Clear();

           
            return datatable;
        }

        #endregion





    }
}
