/*
 * Holds process-wide state as public static fields: shared instances of the SQL execution and user
 * classes, the current SalMaly values, selection IDs, loaded DataTables, prayer-time strings,
 * licensing flags and connection strings. Any code in the program can read or overwrite these
 * fields, so a value set by one caller stays visible to every later caller until it is reassigned.
 * Static initializers run once, before the class is first used.
 */
namespace ClassLayer
{
    using System.Data;

    public class GlobalVars
    {
        /// <summary>
        /// These shared instances are created along with the class, so every caller works with the
        /// same objects and whatever state they keep.
        /// </summary>
        public static Exec_Proc_Func_Sql_Class Exec_Proc_Func_Sql_class = new Exec_Proc_Func_Sql_Class();
        public static Exec_Proc_Func_Sql_Taransaction_Class Exec_Proc_Func_Sql_Taransaction_class = new Exec_Proc_Func_Sql_Taransaction_Class();
        public static tbl_Users_Class userr_class = new tbl_Users_Class();
        /// <summary>
        /// Has no initializer and so starts as null; readers must check it before indexing.
        /// </summary>
        public static string[] Global_Array;
        public static string Global_Title_SalMaly = "";
        public static string Global_BeginDate_SalMaly = "";
        public static string Global_EndDate_SalMaly = "";
        /// <summary>
        /// Defaults to 1, while the other ID fields default to 0 or "0".
        /// </summary>
        public static int Global_ID_tbl_SalMaly = 1;
        public static bool Global_IS_First_Sal_Maly = false;
        public static string Update_Action = "";
        public static string Global_Search_Str = "";
        public static string Global_Name_Hesab_Sarfasl = "";
        public static string Global_Code_Hesab_Sarfasl = "";
        public static string Global_Mahiyat_Hesab = "";
        public static string Global_Type_Hesab = "";
        /// <summary>
        /// Some IDs are stored as strings, like "0" here, and others as long, so callers must
        /// convert to match each field's type.
        /// </summary>
        public static string Global_ID_tbl = "0";
        public static string Global_Type_TarafHesab_Haz = "";
        public static string Global_NameGroup_TarafHesab = "<انتخاب نشده>";
        public static long Global_ID_tbl_S1 = 0;
        public static string Global_ID_tbl_DA_PA = "";
        /// <summary>
        /// These DataTables stay null until some code assigns them.
        /// </summary>
        public static DataTable dtPeyvast;
        public static DataTable dtPeyvast_Factors;
        public static DataTable dtPermissionUser;
        public static DataTable dtSettings;
        public static DataTable dtCompany;
        public static DataTable dtSubSystems;


        public static long Global_ID_tbl_Kala = 0;
        public static long Global_ID_tbl_Khedmat = 0;
        public static string Global_ID_tbl_Khod = "0";
        public static string Global_Name_TarafHesab_Khod = "";
        public static long Global_Number_Factor = 0;
        public static long Global_ID_tbl_G_Tee = 0;
        public static string Global_Ful_Bach_Nam = "<--انتخاب نشده-->";
        public static string Scan_FileName = "";
        public static string FileName_To_SendEmail = "";

        public static int ID_Select_City = 0;

        public static string Selected_City = "";
        public static string AzanSobh = "";
        public static string Tolue = "";
        public static string AzanZohr = "";
        public static string Ghroub = "";
        public static string AzanMaghreb = "";
        public static string NimeShab = "";

        public static string Tiny_Current_Year = "";

        public static string Purchase_Date_Software = "";
        public static string Extended_Date_Software = "";
        public static string Tiny_Is_Client_Server = "";
        public static string Software_Lock_Hardware_Software = "";
        public static bool End_Support = false;

        /// <summary>
        /// Starts as "Server" and is separate from Tiny_Is_Client_Server, which starts empty.
        /// </summary>
        public static string Is_Client_Server = "Server";
        /// <summary>
        /// Targets the master database on a local named SQL Server instance and carries the SQL
        /// login in the string itself.
        /// </summary>
        public static string Master_ConnectionString = "Data Source=.\\Cyvivan;Initial Catalog=master;Persist Security Info=True;User ID=sa;Password=<DB_PASSWORD>;User Instance=False";

        /// <summary>
        /// Opens an Access file through the Jet OLE DB provider, and ADO.NET replaces
        /// |DataDirectory| with the application's data directory at runtime.
        /// </summary>
        public static string AccessConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Database\\Setting\\Cyvivan-setting.mdb;Jet OLEDB:Database Password=<ACCESS_DB_PASSWORD>;";

    }
}
