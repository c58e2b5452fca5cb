/*
 * Reads and writes user accounts in tbl_Users and looks up permission rows kept in memory. Insert,
 * Update, Update_Password and Delete each open the connection, bind the public fields on the
 * inherited cmd, run one statement, clear the parameters and disconnect. The three lookup methods
 * do not touch the database; they scan in-memory DataTables for the first row that matches. Those
 * tables are GlobalVars.dtPermissionUser, a table passed in by the caller, and
 * GlobalVars.dtSubSystems. Each lookup returns null when no row matches, or after showing a
 * message box when an exception occurs, so the GlobalVars tables must be filled before the lookups
 * run.
 */
using DataLayer;
using Encryptor_Decryptor_Text__CS_;
using FarsiMessageBox;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace ClassLayer
{
    public class tbl_Users_Class : DataAccessLayer
    {
        /// <summary>
        /// Set by the caller before Update, Update_Password or Delete. Insert does not write it.
        /// </summary>
        public int _ID_tbl_Users;
        /// <summary>
        /// The string fields start as "", so any not set by the caller are written as empty strings
        /// rather than SQL NULL.
        /// </summary>
        public string _Username = "";
        public string _Password = "";
        public long _ID_tbl_TarafHesab;
        public string _Permission = "";
        /// <summary>
        /// Starts as null. Insert and Update then send SQL NULL for this column.
        /// </summary>
        public byte[] _User_Em = null;
        public string _Date_User = "";
        public bool _State_User;

        /// <summary>
        /// A single encryptor instance, used by GetSubSystems for every row it compares.
        /// </summary>
        AZ_Encryptor_Decryptor Encript_Decript = new AZ_Encryptor_Decryptor();
        public void Insert()
        {
            connect();
            string sp_res = "insert into tbl_Users(Username,Password\r\n" +
                                                   ",ID_tbl_TarafHesab\r\n" +
                                                   ",Permission,User_Em\r\n" +
                                                   ",Date_User\r\n" +
                                                   ",State_User)\r\n" +
                                                   "values(@_Username,@_Password\r\n" +
                                                   ",@_ID_tbl_TarafHesab\r\n" +
                                                   ",@_Permission,@_User_Em\r\n" +
                                                   ",@_Date_User\r\n" +
                                                   ",@_State_User)";

            cmd.Parameters.AddWithValue("_Username", SqlDbType.NVarChar).Value = _Username;
            cmd.Parameters.AddWithValue("_Password", SqlDbType.NVarChar).Value = _Password;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Permission", SqlDbType.NVarChar).Value = _Permission;
            // A parameter whose Value is a C# null counts as not supplied in SqlClient and makes
            // the statement fail, so SqlBinary.Null is used to send a real SQL NULL instead.
            if (_User_Em != null) cmd.Parameters.AddWithValue("_User_Em", SqlDbType.VarBinary).Value = _User_Em;
            else cmd.Parameters.AddWithValue("_User_Em", SqlDbType.VarBinary).Value = System.Data.SqlTypes.SqlBinary.Null;
            cmd.Parameters.AddWithValue("_Date_User", SqlDbType.Bit).Value = _Date_User;
            cmd.Parameters.AddWithValue("_State_User", SqlDbType.Bit).Value = _State_User;

            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Overwrites every column, including Password and User_Em. Calling it with _User_Em still
        /// null clears the stored value.
        /// </summary>
        public void Update()
        {
            connect();
            string sp_res = "update tbl_Users set Username=@_Username\r\n" +
                                                  ",Password=@_Password\r\n" +
                                                  ",ID_tbl_TarafHesab=@_ID_tbl_TarafHesab\r\n" +
                                                  ",Permission=@_Permission\r\n" +
                                                  ",User_Em=@_User_Em\r\n" +
                                                  ",Date_User=@_Date_User\r\n" +
                                                  ",State_User=@_State_User\r\n" +
                                                  "where ID_tbl_Users=@_ID_tbl_Users";

            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.NVarChar).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Username", SqlDbType.NVarChar).Value = _Username;
            cmd.Parameters.AddWithValue("_Password", SqlDbType.NVarChar).Value = _Password;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Permission", SqlDbType.NVarChar).Value = _Permission;
            if (_User_Em != null) cmd.Parameters.AddWithValue("_User_Em", SqlDbType.VarBinary).Value = _User_Em;
            else cmd.Parameters.AddWithValue("_User_Em", SqlDbType.VarBinary).Value = System.Data.SqlTypes.SqlBinary.Null;
            cmd.Parameters.AddWithValue("_Date_User", SqlDbType.Bit).Value = _Date_User;
            cmd.Parameters.AddWithValue("_State_User", SqlDbType.Bit).Value = _State_User;

            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only Password for the user given by _ID_tbl_Users and leaves all other columns
        /// as they are.
        /// </summary>
        public void Update_Password()
        {
            connect();
            string sp_res = "update tbl_Users set Password=@_Password\r\n" +
                                                  "where ID_tbl_Users=@_ID_tbl_Users";

            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Password", SqlDbType.Bit).Value = _Password;

            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the single user row whose ID matches _ID_tbl_Users.
        /// </summary>
        public void Delete()
        {
            connect();
            string sp_res = "delete tbl_Users where ID_tbl_Users=@_ID_tbl_Users";

            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// The query runs as given. Clearing afterwards leaves the shared cmd with no parameters.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        /// <summary>
        ///  گرفتن دسترسی هر قسمت و چک کردن 
        /// اینکه حق دسترسی وجود دارد یا نه
        /// </summary>
        public DataRow GetUserPermission(string typPermission)
        {
            try
            {
                DataRow drUserPermission = null;

                // FirstOrDefault returns only the first matching row and null when none matches.
                // If the UserPermission column is missing, Field throws, and the catch below
                // handles it.
                drUserPermission = GlobalVars.dtPermissionUser.AsEnumerable()
                   .Where(r => r.Field<string>("UserPermission") == typPermission)
                   .FirstOrDefault();

                return drUserPermission;
            }
            catch (Exception ex)
            {
                // Returning null after the message makes an error look the same to the caller as a
                // permission with no matching row.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return null;
            }
        }
        /// <summary>
        ///عدم دسترسی به زیر سیستم بر اساس نام 
        /// در جدول تاریخچه عدم دسترسی
        /// باید وجود داشته باشد
        /// </summary>
        public DataRow GetUserPermission1(DataTable dt, string typPermission)
        {
            try
            {
                DataRow drUserPermission = null;

                // Same search over a table the caller passes in. A null dt throws inside
                // AsEnumerable, and the catch turns that into a message and a null result.
                drUserPermission = dt.AsEnumerable()
                   .Where(r => r.Field<string>("UserPermission") == typPermission)
                   .FirstOrDefault();

                return drUserPermission;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return null;
            }
        }
        /// <summary>
        /// گرفتن زیر سیستمی که
        /// اجازه دسترسی ندارد
        /// </summary>
        public DataRow GetSubSystems(string SubSystems)
        {
            try
            {
                DataRow drUserPermission = null;

                // Typp is compared with the encrypted form of the name, not the plain name, so it
                // must hold text made by Encryption_Text with the same key. The call sits inside
                // the lambda and runs once for each row scanned; a table of 20 rows with no match
                // means 20 encryptions.
                drUserPermission = GlobalVars.dtSubSystems.AsEnumerable()
                   .Where(r => r.Field<string>("Typp") == Encript_Decript.Encryption_Text(SubSystems, "YOUR_ENCRYPTION_KEY"))
                   .FirstOrDefault();

                return drUserPermission;
            }
            catch (Exception ex)
            {
                // Shows the exception text in a message box and returns null, the same result as a
                // name with no matching row.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return null;
            }
        }
    }
}
