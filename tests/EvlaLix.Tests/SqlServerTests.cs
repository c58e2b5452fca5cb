/*
 * Exercises ClassLayer's table classes and the settings procedure, each test instance on a
 * brand-new database built from the CyvivanT script. Bank rows go in through tbl_Bank_Class and
 * are read back with its own select. The settings test writes accounts over a direct SqlConnection
 * and reads them through Exec_Proc_Func_Sql_Class. Another test drives the static shared
 * transaction of DataAccessLayer; objTrans is cleared at construction so no transaction left by an
 * earlier test takes in these calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ClassLayer;
using DataLayer;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>ClassLayer's table and procedure classes against the SQL Server stand-in, on a fresh company database.</summary>
    [Collection("SqlServer")]
    public class SqlServerTests
    {
        private readonly string connectionString;

        public SqlServerTests(SqlServerFixture server)
        {
            DataAccessLayer.objTrans = null;
            // The first 8 hex digits of a new Guid give each instance its own database name.
            connectionString = server.CreateDatabase("CyvivanT_" + Guid.NewGuid().ToString("N").Substring(0, 8),
                SqlServerFixture.RepoFile("EvlaLix/Database/Script/CyvivanT_Database.sql"));
        }

        /// <summary>
        /// Reads the stored name by ID straight from the table, not from the object's fields.
        /// </summary>
        private static string NameOf(tbl_Bank_Class bank) =>
            (string)bank.select("select Name_Bank from tbl_Bank where ID_tbl_Bank = " + bank._ID_tbl_Bank).Rows[0]["Name_Bank"];

        [Fact]
        public void Bank_rows_are_inserted_updated_selected_and_deleted()
        {
            var bank = new tbl_Bank_Class { _Name_Bank = "ملت" };
            bank.Insert();
            DataTable rows = bank.select("select ID_tbl_Bank, Name_Bank from tbl_Bank where Name_Bank = N'ملت'");
            Assert.Equal(1, rows.Rows.Count);
            // The ID is read back by name so that Update and Delete target this row.
            bank._ID_tbl_Bank = (int)rows.Rows[0]["ID_tbl_Bank"];

            bank._Name_Bank = "ملی";
            bank.Update();
            Assert.Equal("ملی", NameOf(bank));

            bank.Delete();
            Assert.Equal(0, bank.select("select * from tbl_Bank where ID_tbl_Bank = " + bank._ID_tbl_Bank).Rows.Count);
        }

        [Fact]
        public void Settings_procedure_names_the_accounts_through_Exec_Proc_Func_Sql_Class()
        {
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                // SCOPE_IDENTITY gives the new account's ID within the same batch, so the settings
                // row points at it.
                var command = new SqlCommand(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl, Code_Hesab_Sarfasl) values(@name, @code);
                    update tbl_Settings set Cd_Moen_Ksr_Anb = @code, Cd_Tafsl_Ksr_Anb = @code, Name_tbl_Hesab_Ksr_Anb = N'tbl_Sarfasl', ID_tbl_Hesab_Ksr_Anb = SCOPE_IDENTITY() where ID_tbl_Settings = 1", connection);
                command.Parameters.AddWithValue("@name", "کسری انبار");
                command.Parameters.AddWithValue("@code", "6109");
                command.ExecuteNonQuery();
            }

            // Proc_Comp with "Sett" returns the settings row with account names resolved from the
            // stored codes.
            DataTable settings = new Exec_Proc_Func_Sql_Class().Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");

            Assert.Equal(1, settings.Rows.Count);
            Assert.Equal("فارسی", settings.Rows[0]["Language"]);
            Assert.Equal("کسری انبار", settings.Rows[0]["Nam_Moen_Ksr_Anb"]);
            Assert.Equal("کسری انبار", settings.Rows[0]["Nam_Tafsl_Ksr_Anb"]);
            // no detail code: Func_Nam_Tafsl gives an empty name
            Assert.Equal("", settings.Rows[0]["Nam_Tafsl_Ez_Anb"]);
        }

        [Fact]
        public void Shared_transaction_on_con1_commits_one_update_and_rolls_back_another()
        {
            var bank = new tbl_Bank_Class { _Name_Bank = "سپه" };
            bank.Insert();
            bank._ID_tbl_Bank = (int)bank.select("select ID_tbl_Bank from tbl_Bank where Name_Bank = N'سپه'").Rows[0][0];

            // connect1 prepares con1; after Update_Taransaction, objTrans holds the open
            // transaction the test commits.
            DataAccessLayer.connect1();
            bank._Name_Bank = "تجارت";
            Assert.True(bank.Update_Taransaction());
            DataAccessLayer.objTrans.Commit();
            DataAccessLayer.objTrans.Dispose();
            // Cleared after disposal so later calls do not find a disposed transaction.
            DataAccessLayer.objTrans = null;
            Assert.Equal("تجارت", NameOf(bank));

            bank._Name_Bank = "صادرات";
            Assert.True(bank.Update_Taransaction());
            DataAccessLayer.objTrans.Rollback();
            DataAccessLayer.objTrans.Dispose();
            DataAccessLayer.objTrans = null;
            // The rollback leaves the committed name in place.
            Assert.Equal("تجارت", NameOf(bank));
        }
    }
}
