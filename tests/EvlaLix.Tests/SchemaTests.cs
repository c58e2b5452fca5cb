/*
 * Builds a new company database from the script for every test and runs the same reads and updates
 * that the startup forms send, through the class-layer objects. Each test checks the seeded
 * defaults: the lock row, the settings, user 1, the company, the fiscal year and the city. It then
 * writes values through a setter and its Update method and reads them back through Proc_Comp.
 */
using System;
using System.Data;
using ClassLayer;
using ClassLayer.Settings;
using DataLayer;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// A fresh company database from EvlaLix/Database/Script/CyvivanT_Database.sql, and the
    /// statements that frmSplash's steps and frmMain's load send, through the classes they use.
    /// </summary>
    [Collection("SqlServer")]
    public class SchemaTests
    {
        public SchemaTests(SqlServerFixture server)
        {
            // This static state is shared with the other test classes in the collection, and it is
            // set to null before the database is built.
            DataAccessLayer.objTrans = null;
            // Eight hex characters of a new Guid give each test its own database, because xUnit
            // constructs the class once per test.
            server.CreateDatabase("CyvivanT_" + Guid.NewGuid().ToString("N").Substring(0, 8),
                SqlServerFixture.RepoFile("EvlaLix/Database/Script/CyvivanT_Database.sql"));
        }

        [Fact]
        public void Splash_reads_the_lock_row_the_settings_and_user_1()
        {
            var setting_class = new tbl_Settings_Class();

            // step 80: the version-lock row is there, with its lock values empty
            DataTable subSystems = setting_class.select("select tbl_TK_Tld1.*,Typp from tbl_TK_Tld1\r\n" +
                                                        "inner join tbl_TK_Tld2 on tbl_TK_Tld1.ID_tbl_TK_Tld1=tbl_TK_Tld2.ID_tbl_TK_Tld1");
            // The join yields exactly one row, so the lock row has one matching tbl_TK_Tld2 row.
            Assert.Equal(1, subSystems.Rows.Count);
            Assert.Equal("", subSystems.Rows[0]["Dx"]);
            Assert.Equal("", subSystems.Rows[0]["Typp"]);

            DataTable login = setting_class.select("select Last_Date_Login_User from tbl_Settings where ID_tbl_Settings=1");
            Assert.Equal("", login.Rows[0]["Last_Date_Login_User"]);
            // The property is set before Update_Last_Date_Login_User, which stores it.
            setting_class._Last_Date_Login_User = "encrypted date";
            setting_class.Update_Last_Date_Login_User();

            // The value is read back through the same procedure that loads the settings.
            DataTable settings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSplash");
            Assert.Equal("encrypted date", settings.Rows[0]["Last_Date_Login_User"]);

            // step 100: no password is asked, so user 1 and its permissions are loaded
            Assert.False(Convert.ToBoolean(settings.Rows[0]["chkPassword_requirement"]));
            GlobalVars.dtPermissionUser = GlobalVars.userr_class.select(@"select * from tbl_Users 
                                                       inner join tbl_UserPermission on tbl_Users.ID_tbl_Users=tbl_UserPermission.ID_tbl_Users
                                                       where tbl_Users.ID_tbl_Users=1");
            // User 1 carries the system administrator permission and a non-null entry for
            // itmCompany_Info_Save_Edit.
            Assert.Equal("مدیر سیستم", GlobalVars.dtPermissionUser.Rows[0]["Permission"]);
            Assert.NotNull(GlobalVars.userr_class.GetUserPermission("itmCompany_Info_Save_Edit"));
        }

        [Fact]
        public void Main_load_finds_company_year_and_city_and_saves_the_backup_defaults()
        {
            var salMaly_class = new tbl_SalMaly_Class();
            var setting_class = new tbl_Settings_Class();

            Assert.Equal("شرکت", new tbl_Comp_Class().select("select * from tbl_Comp where ID_tbl_Comp=1").Rows[0]["Name_Comp"]);

            DataTable years = salMaly_class.select("select * from tbl_SalMaly order by ID_tbl_SalMaly asc");
            Assert.Equal(1, years.Rows.Count);
            // There is one fiscal year, and its start pointer is 0.
            Assert.Equal("0", years.Rows[0]["ID_tbl_SalMaly_Set_To_Start_Software"].ToString());

            DataTable city = salMaly_class.select("SELECT ID_Select_City FROM tbl_City_Owghat where ID_tbl_City_Owghat=1");
            // City row 1 selects city 1.
            Assert.Equal(1, int.Parse(city.Rows[0]["ID_Select_City"].ToString()));

            DataTable settings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
            // The backup defaults start as an empty path and date "0", with both flags off.
            Assert.Equal("", settings.Rows[0]["Default_Backup_Path"]);
            Assert.Equal("0", settings.Rows[0]["Last_Backup_Date"]);
            Assert.False((bool)settings.Rows[0]["chkChange_Background_Image"]);
            Assert.False((bool)settings.Rows[0]["chkBackup_Warining"]);
            // Each setter is paired with its Update call, and the reread below shows that both
            // values were stored.
            setting_class._Default_Backup_Path = "Database\\Backup\\";
            setting_class.Update_Default_Backup_Path();
            setting_class._Last_Backup_Date = "1405/09/23";
            setting_class.Update_Last_Backup_Date();

            settings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
            Assert.Equal("Database\\Backup\\", settings.Rows[0]["Default_Backup_Path"]);
            Assert.Equal("1405/09/23", settings.Rows[0]["Last_Backup_Date"]);
        }
    }
}
