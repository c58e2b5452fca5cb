/*
 * Lists the company databases on the master server, opens one of them or creates a new one from
 * SQL scripts. Load fills dtCompany_List; Shown then opens a company on its own when exactly one
 * row has the start flag set, and otherwise the user picks one with btnSelect. Open_Company is the
 * only path that sets Company_Selected, so every other way of closing ends the application in
 * FormClosed. btnNew_Click points DataAccessLayer at the new database while the scripts run,
 * clears it afterwards and reloads the list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Settings;
using DataLayer;

namespace EvlaLix
{
    /// <summary>
    /// Step 50 of the splash: chooses the company to work in, or defines a new one. Each company is
    /// its own database, CyvivanT_ followed by the company's English name, on the server that
    /// GlobalVars.Master_ConnectionString names. Choosing one sets DataAccessLayer.Main_ConnectionString
    /// to that database and GlobalVars.dtCompany to its company row; a company whose
    /// Set_To_Start_Software is "1" is opened without asking.
    /// </summary>
    public partial class frmDefine_Select_Company : Form
    {
        /// <summary>
        /// Shared by Open_Company and btnNew_Click; its queries run against whatever
        /// DataAccessLayer.Main_ConnectionString holds at the time of the call.
        /// </summary>
        tbl_Comp_Class company_class = new tbl_Comp_Class();
        /// <summary>
        /// Rows are in the same order as the combo items, which lets
        /// cmbCompany_SelectedIndexChanged index it with SelectedIndex.
        /// </summary>
        DataTable dtCompany_List = new DataTable();
        /// <summary>
        /// Checked in FormClosed to tell a completed choice apart from Exit, Escape or the close
        /// box.
        /// </summary>
        bool Company_Selected = false;

        public frmDefine_Select_Company()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The connection string of one company database, on the server and login of the master
        /// connection string.
        /// </summary>
        private string Company_ConnectionString(string Database_Name)
        {
            // The builder keeps the server and login of the master string and swaps only the
            // catalog.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(GlobalVars.Master_ConnectionString);
            builder.InitialCatalog = Database_Name;
            return builder.ConnectionString;
        }

        /// <summary>
        /// Lists every company database with the name and start flag of its company row.
        /// </summary>
        private void Load_Companies()
        {
            // Rebuilt from scratch on every call, so the combo never holds stale rows after a
            // company is created.
            dtCompany_List = new DataTable();
            dtCompany_List.Columns.Add("Database_Name", typeof(string));
            dtCompany_List.Columns.Add("Name_Comp", typeof(string));
            dtCompany_List.Columns.Add("Set_To_Start_Software", typeof(string));

            DataTable dtDatabases = new DataTable();
            using (SqlConnection con = new SqlConnection(GlobalVars.Master_ConnectionString))
            {
                // In LIKE the underscore matches any one character, so the filter only requires
                // the CyvivanT prefix plus one more character; the Substring below drops nine
                // characters either way.
                SqlDataAdapter da = new SqlDataAdapter("select name from sys.databases where name like 'CyvivanT_%' order by name", con);
                da.Fill(dtDatabases);
            }

            foreach (DataRow row in dtDatabases.Rows)
            {
                string Database_Name = row["name"].ToString();
                DataTable dtComp = new DataTable();
                using (SqlConnection con = new SqlConnection(Company_ConnectionString(Database_Name)))
                {
                    // Each company database is queried on its own connection; top 1 by ID_tbl_Comp
                    // takes the first company row.
                    SqlDataAdapter da = new SqlDataAdapter("select top 1 Name_Comp,Set_To_Start_Software from tbl_Comp order by ID_tbl_Comp", con);
                    da.Fill(dtComp);
                }
                // A database whose tbl_Comp is empty is left out of the list.
                if (dtComp.Rows.Count <= 0) continue;
                // For database CyvivanT_Demo with company name X, the display text is "X  (Demo)".
                dtCompany_List.Rows.Add(Database_Name, dtComp.Rows[0]["Name_Comp"].ToString() + "  (" + Database_Name.Substring("CyvivanT_".Length) + ")", dtComp.Rows[0]["Set_To_Start_Software"].ToString());
            }

            cmbCompany.DataSource = dtCompany_List;
            cmbCompany.DisplayMember = "Name_Comp";
            cmbCompany.ValueMember = "Database_Name";
            // With no companies the select button stays disabled; only creating a new company is
            // possible.
            btnSelect.Enabled = dtCompany_List.Rows.Count > 0;
        }

        /// <summary>
        /// Makes the company the one every later query uses, saves the start flag and closes.
        /// </summary>
        private void Open_Company(string Database_Name, bool Set_To_Start_Software)
        {
            // Must come before the select below, because company_class reads the main connection
            // string.
            DataAccessLayer.Main_ConnectionString = Company_ConnectionString(Database_Name);
            GlobalVars.dtCompany = company_class.select("select * from tbl_Comp order by ID_tbl_Comp");

            if (GlobalVars.dtCompany.Rows.Count <= 0)
            {
                MsgBox.ShowMessage(0, ".اطلاعات شرکت در پایگاه داده یافت نشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Company_Selected stays false and the form stays open.
                return;
            }

            string Start_Flag = Set_To_Start_Software ? "1" : "0";
            // The flag is written only when it differs from the stored value, and the in-memory
            // row is updated too, so GlobalVars.dtCompany matches the database.
            if (GlobalVars.dtCompany.Rows[0]["Set_To_Start_Software"].ToString() != Start_Flag)
            {
                company_class._ID_tbl_Comp = int.Parse(GlobalVars.dtCompany.Rows[0]["ID_tbl_Comp"].ToString());
                company_class._Set_To_Start_Software = Start_Flag;
                company_class.Update_Comp_Set_To_Start_Software();
                GlobalVars.dtCompany.Rows[0]["Set_To_Start_Software"] = Start_Flag;
            }

            Company_Selected = true;
            Close();
        }

        private void frmDefine_Select_Company_Load(object sender, EventArgs e)
        {
            try
            {
                Load_Companies();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmDefine_Select_Company_Shown(object sender, EventArgs e)
        {
            try
            {
                // Shown runs after Load, so the list is already filled; zero or several flagged
                // rows leave the choice to the user.
                DataRow[] Start_Rows = dtCompany_List.Select("Set_To_Start_Software='1'");
                if (Start_Rows.Length == 1)
                    Open_Company(Start_Rows[0]["Database_Name"].ToString(), true);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event can fire while DataSource is being assigned, when SelectedIndex may be -1,
            // so out-of-range indexes are ignored.
            if (cmbCompany.SelectedIndex < 0 || cmbCompany.SelectedIndex >= dtCompany_List.Rows.Count) return;
            chkSet_To_Start_Software.Checked = dtCompany_List.Rows[cmbCompany.SelectedIndex]["Set_To_Start_Software"].ToString() == "1";
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue is null when the list is empty or nothing is selected.
                if (cmbCompany.SelectedValue == null)
                {
                    MsgBox.ShowMessage(0, ".شرکت انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbCompany.Focus();
                    return;
                }
                // The checkbox state is passed on and saved by Open_Company.
                Open_Company(cmbCompany.SelectedValue.ToString(), chkSet_To_Start_Software.Checked);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Creates the database of a new company from Database\Script\CyvivanT_Database.sql and then
        /// the folder's other scripts in name order, names its company row and lists it.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName_Comp.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".نام شرکت وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_Comp.Focus();
                    return;
                }
                // The English name becomes part of the database name, so only letters, digits and
                // the underscore are taken.
                if (!Regex.IsMatch(txtName_EComp.Text.Trim(), "^[A-Za-z0-9_]+$"))
                {
                    MsgBox.ShowMessage(0, ".نام لاتین شرکت فقط شامل حروف انگلیسی، عدد و _ می باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_EComp.Focus();
                    return;
                }

                string Database_Name = "CyvivanT_" + txtName_EComp.Text.Trim();
                // The duplicate check looks only at the listed databases; DataTable string
                // comparisons ignore case by default.
                if (dtCompany_List.Select("Database_Name='" + Database_Name + "'").Length > 0)
                {
                    MsgBox.ShowMessage(0, ".شرکتی با این نام لاتین موجود می باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_EComp.Focus();
                    return;
                }

                this.Cursor = Cursors.WaitCursor;
                using (SqlConnection con = new SqlConnection(GlobalVars.Master_ConnectionString))
                {
                    con.Open();
                    // The database is created on the master connection before any company
                    // connection to it exists.
                    new SqlCommand("create database [" + Database_Name + "]", con).ExecuteNonQuery();
                }

                DataAccessLayer.Main_ConnectionString = Company_ConnectionString(Database_Name);
                // Opens the connection that docommand_RunScript uses for the new database.
                DataAccessLayer.connect();
                string Script_Folder = Application.StartupPath + "\\Database\\Script\\";
                bool Script_Done = company_class.docommand_RunScript(Script_Folder + "CyvivanT_Database.sql");
                // Then the folder's other scripts (the modules' tables and procedures), in name order.
                string[] Scripts = System.IO.Directory.GetFiles(Script_Folder, "*.sql");
                // Ordinal, case-insensitive order; for A.sql, B.sql and the main script, the main
                // script still runs first, then A, then B.
                Array.Sort(Scripts, StringComparer.OrdinalIgnoreCase);
                // Once a script returns false, Script_Done stays false and every later script is
                // skipped.
                foreach (string Script in Scripts)
                    if (Script_Done && !Script.EndsWith("CyvivanT_Database.sql", StringComparison.OrdinalIgnoreCase))
                        Script_Done = company_class.docommand_RunScript(Script);
                if (Script_Done)
                {
                    // Reconnects before naming the company, since the update is a separate command
                    // from the scripts.
                    DataAccessLayer.connect();
                    company_class.cmd.Parameters.AddWithValue("Name_Comp", txtName_Comp.Text.Trim());
                    company_class.cmd.Parameters.AddWithValue("Name_EComp", txtName_EComp.Text.Trim());
                    // The update has no WHERE clause, so every row of tbl_Comp receives the names.
                    company_class.docommand("update tbl_Comp set Name_Comp=@Name_Comp,Name_EComp=@Name_EComp");
                    // Cleared so the next command on company_class does not carry these
                    // parameters.
                    company_class.cmd.Parameters.Clear();
                }
                company_class.disconnect();
                // No company stays current until Open_Company sets one.
                DataAccessLayer.Main_ConnectionString = "";
                this.Cursor = Cursors.Default;

                // Reloaded even when a script failed, so the list reflects the databases now on
                // the server.
                Load_Companies();
                if (Script_Done)
                {
                    // Selecting by Database_Name raises SelectedIndexChanged, which sets the
                    // checkbox from the new row.
                    cmbCompany.SelectedValue = Database_Name;
                    txtName_Comp.Text = "";
                    txtName_EComp.Text = "";
                    MsgBox.ShowMessage(0, ".شرکت جدید با موفقیت ایجاد شد", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                // An exception skips the cursor reset above, so it is repeated here.
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing without a company ends the application through FormClosed.
            Close();
        }

        /// <summary>
        /// Without a company no later step can run, so closing without one ends the program.
        /// </summary>
        private void frmDefine_Select_Company_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtCompany_List.Dispose();
            // Company_Selected is true only after Open_Company succeeded.
            if (!Company_Selected)
                Application.Exit();
        }

        private void frmDefine_Select_Company_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets Escape reach the form even when a child control has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
