using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Tests
{
    /// <summary>
    /// A fresh company database, handed over the way frmSplash hands over before frmMain (its
    /// expiry check stays in force and is not passed): company connection, the subsystems of the
    /// (empty) lock rows, settings row 1, user 1 with its permissions, the company row and fiscal
    /// year 1.
    /// </summary>
    internal static class Company
    {
        public static string Open(SqlServerFixture server)
        {
            DataAccessLayer.objTrans = null;
            string englishName = "Jobs" + Guid.NewGuid().ToString("N").Substring(0, 8);
            server.CreateDatabase("CyvivanT_" + englishName, SqlServerFixture.RepoFile("EvlaLix/Database/Script/CyvivanT_Database.sql"));
            GlobalVars.Master_ConnectionString = server.ConnectionString("master");
            Exec("update tbl_Comp set Name_EComp=@p0", englishName);
            List<string> errors = Dialogs.Answer(() =>
            {
                GlobalVars.dtCompany = new ClassLayer.Settings.tbl_Comp_Class().select("select * from tbl_Comp order by ID_tbl_Comp");
                GlobalVars.dtSettings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
                GlobalVars.dtSubSystems = GlobalVars.userr_class.select(@"select tbl_TK_Tld1.*,Typp from tbl_TK_Tld1
                    inner join tbl_TK_Tld2 on tbl_TK_Tld1.ID_tbl_TK_Tld1=tbl_TK_Tld2.ID_tbl_TK_Tld1");
                GlobalVars.dtPermissionUser = GlobalVars.userr_class.select(@"select * from tbl_Users
                    inner join tbl_UserPermission on tbl_Users.ID_tbl_Users=tbl_UserPermission.ID_tbl_Users where tbl_Users.ID_tbl_Users=1");
            });
            if (errors.Count > 0) throw new InvalidOperationException(string.Join(" | ", errors));
            GlobalVars.Global_ID_tbl_SalMaly = 1;
            GlobalVars.Global_BeginDate_SalMaly = Read("select BeginDate_SalMaly from tbl_SalMaly where ID_tbl_SalMaly=1").Rows[0][0].ToString();
            GlobalVars.Global_EndDate_SalMaly = Read("select EndDate_SalMaly from tbl_SalMaly where ID_tbl_SalMaly=1").Rows[0][0].ToString();
            GlobalVars.Is_Client_Server = "Server";
            return englishName;
        }

        /// <summary>Rows read from the company database, beside the program's own connections.</summary>
        public static DataTable Read(string query, params object[] values)
        {
            var table = new DataTable();
            using (var connection = new SqlConnection(DataAccessLayer.Main_ConnectionString))
            using (var adapter = new SqlDataAdapter(Command(query, connection, values)))
                adapter.Fill(table);
            return table;
        }

        public static void Exec(string statement, params object[] values)
        {
            using (var connection = new SqlConnection(DataAccessLayer.Main_ConnectionString))
            {
                connection.Open();
                Command(statement, connection, values).ExecuteNonQuery();
            }
        }

        private static SqlCommand Command(string text, SqlConnection connection, object[] values)
        {
            var command = new SqlCommand(text, connection);
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
            return command;
        }

        /// <summary>Shows the form as frmMain shows a screen; the texts of any dialog its load opens.</summary>
        public static List<string> Show(Form form, params string[] answers) => Dialogs.Answer(form.Show, answers);

        public static TControl Control<TControl>(this Form form, string name) where TControl : Control =>
            (TControl)form.Controls.Find(name, true)[0];

        /// <summary>Types the text into the named control, as a user does.</summary>
        public static void Type(this Form form, string name, string text) => form.Control<Control>(name).Text = text;

        public static List<string> Press(this Form form, string button, params string[] answers) =>
            Dialogs.Answer(form.Control<Button>(button).PerformClick, answers);
    }
}
