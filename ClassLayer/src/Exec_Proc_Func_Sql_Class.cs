/*
 * Runs named SQL Server stored procedures and returns either the result rows, as a DataSet or its
 * first DataTable, or a true/false flag for procedures run only for their effect. Each method
 * repeats one sequence on the command, connection and adapter inherited from DataAccessLayer:
 * connect(), clear parameters, set the procedure name, add parameters, Fill or ExecuteNonQuery,
 * clear again, then disconnect(). All methods share that single command object, so the clear at
 * the start keeps parameters left by an earlier call out of the next one. Read methods let
 * exceptions reach the caller, while the bool methods catch them, show a message box and return
 * false.
 */
namespace ClassLayer
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Windows.Forms;
    using DataLayer;
    using FarsiMessageBox;

    /// <summary>
    /// Uses connect(), disconnect(), con, cmd_Stored_Procedure and da from DataAccessLayer and
    /// declares no fields of its own. Every method's behaviour therefore rests on that inherited
    /// state, and two calls on one instance work on the same command and adapter objects.
    /// </summary>
    public class Exec_Proc_Func_Sql_Class : DataAccessLayer
    {
        public DataSet Select_With_DateSet(string Name_StoredProcedure, long ID_Str, int ID_tbl_SalMaly, string Type_Proc_Func)
        {
            var dataSet = new DataSet();
            // Opening comes before the parameter setup so that the connection assigned to the
            // command is ready when Fill runs.
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            // The comparison is exact and case-sensitive, so a caller string with different casing
            // or extra spaces falls through every case.
            switch (Type_Proc_Func)
            {
                case "frmDaryaft":
                    // AddWithValue takes its second argument as the parameter's value, so the
                    // SqlDbType named here is only a first value that the .Value assignment
                    // replaces. The type actually sent is inferred from the value assigned, here a
                    // long.
                    cmd_Stored_Procedure.Parameters.AddWithValue("@ID_DA", SqlDbType.BigInt).Value = ID_Str;
                    break;

                case "frmPardakht":
                    cmd_Stored_Procedure.Parameters.AddWithValue("@ID_PA", SqlDbType.BigInt).Value = ID_Str;
                    break;

                // Ten print-form strings share one branch, and all of them send the key as
                // @ID_tbl_F. A new print caller must pass one of these exact strings, including
                // the "=To_Print_Factor" suffix, to reach this branch.
                case "frmFactor_Kharid=To_Print_Factor":
                case "frmFactor_Forosh=To_Print_Factor":
                case "frmFactor_Zayeat=To_Print_Factor":
                case "frmForosh_Khedmat=To_Print_Factor":
                case "frmBargashtAz_Forosh_Khedmat=To_Print_Factor":
                case "frmPish_Factor_Forosh=To_Print_Factor":
                case "frmPish_Factor_Kharid=To_Print_Factor":
                case "frmFactor_Amani=To_Print_Factor":
                case "frmBargasht_AZ_Kharid=To_Print_Factor":
                case "frmBargasht_AZ_Forosh=To_Print_Factor":
                    cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_F", SqlDbType.BigInt).Value = ID_Str;
                    break;

                // Only these five groups of strings produce a key parameter. Each group sends the
                // same long ID_Str under a different procedure parameter name.
                case "frmKardeks_Kala1":
                    cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Kala", SqlDbType.BigInt).Value = ID_Str;
                    break;

                case "frmEntegal_Beyn_Anbar":
                    cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_EAnb", SqlDbType.BigInt).Value = ID_Str;
                    break;
            }
            // Sent for every Type_Proc_Func value, after whatever key parameter the switch added.
            // Stored procedure parameters are bound by name, so this order does not affect which
            // value each one receives.
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            // Fill runs the procedure through the shared adapter and adds one table to the new
            // dataSet for each result set returned.
            da.Fill(dataSet);
            // Clearing again means the finished call leaves no parameters on the shared command
            // for whichever method runs next.
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet;
        }

        public DataTable Factors(string Name_StoredProcedure, string Type_Call_Proc, long ID_tbl, int ID_tbl_SalMaly, string Where_Query, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl", SqlDbType.BigInt).Value = ID_tbl;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Where_Query", SqlDbType.NVarChar).Value = Where_Query;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            // Only the first table is returned. If the procedure produces no result set, the
            // DataSet has no tables and this index throws instead of returning an empty table.
            return dataSet.Tables[0];
        }

        public DataTable Dafater_Hesabdary(string Name_StoredProcedure, string Type_Call_Proc, long ID_tbl, int ID_tbl_SalMaly, int OldID_tbl_SalMaly, int OlderID_tbl_SalMaly, string Where_Query, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@OldID_tbl_SalMaly", SqlDbType.Int).Value = OldID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@OlderID_tbl_SalMaly", SqlDbType.Int).Value = OlderID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl", SqlDbType.BigInt).Value = ID_tbl;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Where_Query", SqlDbType.NVarChar).Value = Where_Query;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        public DataTable Kala(string Name_StoredProcedure, string Type_Call_Proc, int ID_tbl_SalMaly, long ID_tbl_Kala, long ID_tbl_Users, string where, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Users", SqlDbType.BigInt).Value = ID_tbl_Users;
            // For "frmKardeks_Khedmat", ID_tbl_Kala is sent as @ID_tbl_Khedmat and the filter as
            // @Where_Query. Any other Call_Frm, null included, sends @ID_tbl_Kala, a NULL
            // @ID_tbl_Anbar and the filter as @where. The two branches therefore match procedures
            // with different parameter names.
            if (Call_Frm == "frmKardeks_Khedmat")
            {
                cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Khedmat", SqlDbType.BigInt).Value = ID_tbl_Kala;
                cmd_Stored_Procedure.Parameters.AddWithValue("@Where_Query", SqlDbType.NVarChar).Value = where;
            }
            else
            {
                cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Kala", SqlDbType.BigInt).Value = ID_tbl_Kala;
                // SqlInt32.Null sends the parameter as SQL NULL. This method takes no ID_tbl_Anbar
                // argument, so this branch always sends NULL for it.
                cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Anbar", SqlInt32.Null);
                cmd_Stored_Procedure.Parameters.AddWithValue("@where", SqlDbType.NVarChar).Value = where;
            }
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        public DataTable BahKala(string Name_StoredProcedure, string Type_Call_Proc, int ID_tbl_SalMaly, long ID_tbl_Kala, int ID_tbl_Anbar, long ID_tbl_Users, string where, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Kala", SqlDbType.BigInt).Value = ID_tbl_Kala;
            // A zero ID_tbl_Anbar becomes SQL NULL rather than 0. For example, 0 sends NULL while
            // 3 sends 3, so callers pass 0 when they want no @ID_tbl_Anbar value.
            if (ID_tbl_Anbar == 0)
            {
                cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Anbar", SqlInt32.Null);
            }
            else
            {
                cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Anbar", SqlDbType.Int).Value = ID_tbl_Anbar;
            }
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Users", SqlDbType.BigInt).Value = ID_tbl_Users;
            cmd_Stored_Procedure.Parameters.AddWithValue("@where", SqlDbType.NVarChar).Value = where;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        public DataTable Proc_frmReCreate_Bah_Kala(string Name_StoredProcedure, string Type_Call_Proc, int ID_tbl_SalMaly, long ID_tbl_Kala, int ID_tbl_Anbar, long ID_tbl_F, string Type_tbl_F, string where, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Kala", SqlDbType.BigInt).Value = ID_tbl_Kala;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Anbar", SqlDbType.Int).Value = ID_tbl_Anbar;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_F", SqlDbType.BigInt).Value = ID_tbl_F;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_tbl_F", SqlDbType.NVarChar).Value = Type_tbl_F;
            cmd_Stored_Procedure.Parameters.AddWithValue("@where", SqlDbType.NVarChar).Value = where;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        public DataTable Detail_TarafHesab(string Name_StoredProcedure, int i, long ID_tbl_TarafHesab, int ID_tbl_SalMaly, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@i", SqlDbType.Int).Value = i;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_TarafHesab", SqlDbType.Int).Value = ID_tbl_TarafHesab;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        /// <summary>
        /// Passes a procedure selector, a date string, a long key and an integer to one procedure
        /// and returns its first result table.
        /// </summary>
        public DataTable Rasid_D_P_To_Transfer(string Name_StoredProcedure, string Type_Call_Procedure, string Date_SarResid_Check, long ID_tbl_Chek, int ID_tbl_SalMaly, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Procedure", SqlDbType.NVarChar).Value = Type_Call_Procedure;
            // The date argument goes out under the procedure parameter name @dt, not its C# name.
            // It is sent as text, so its format must be whatever the procedure parses.
            cmd_Stored_Procedure.Parameters.AddWithValue("@dt", SqlDbType.NVarChar).Value = Date_SarResid_Check;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Chek", SqlDbType.BigInt).Value = ID_tbl_Chek;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        /// <summary>
        /// Runs a procedure that returns no rows and reports success as a bool. What str1, str2 and
        /// Type_Proc_Func mean depends on the procedure name, which is checked by exact,
        /// case-sensitive comparison.
        /// </summary>
        public bool Exec_Procedure(string Name_StoredProcedure, int str1, int str2, string Type_Proc_Func)
        {
            try
            {
                connect();
                cmd_Stored_Procedure.Parameters.Clear();
                da.SelectCommand = cmd_Stored_Procedure;
                cmd_Stored_Procedure.Connection = con;
                cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
                cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
                // For example, "Proc_Updt_Mnd" sends only str1, as @ID_tbl_SalMaly, while
                // "Proc_tbl_Sabt_Karkard" sends str2 as @ID_tbl_SalMaly and str1 as @ID_tbl.
                if (Name_StoredProcedure == "Proc_Updt_Mnd")
                {
                    cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = str1;
                }
                else if (Name_StoredProcedure == "Proc_tbl_Sabt_Karkard")
                {
                    // In this branch Type_Proc_Func becomes the @Type_Call_Proc selector. In the
                    // Proc_User and Proc_Shrink branches the same argument becomes a filter string
                    // instead.
                    cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Proc_Func;
                    cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = str2;
                    cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl", SqlDbType.BigInt).Value = str1;
                    // The filter is fixed to an empty string for this procedure, so this method
                    // offers callers no way to pass one.
                    cmd_Stored_Procedure.Parameters.AddWithValue("@Where_Query", SqlDbType.NVarChar).Value = "";
                }
                else if (Name_StoredProcedure == "Proc_User")
                {
                    // Proc_User and Proc_Shrink send only Type_Proc_Func, as @Where_Query; str1
                    // and str2 are not sent for them.
                    cmd_Stored_Procedure.Parameters.AddWithValue("@Where_Query", SqlDbType.NVarChar).Value = Type_Proc_Func;
                }
                else if (Name_StoredProcedure == "Proc_Shrink")
                {
                    cmd_Stored_Procedure.Parameters.AddWithValue("@Where_Query", SqlDbType.NVarChar).Value = Type_Proc_Func;
                }
                else
                {
                    // Every other procedure name falls here. str1 goes out as
                    // @ID_tbl_SalMaly_Select and str2 as @ID_tbl_SalMaly_Insert, so a call with 5
                    // and 6 sends 5 and 6 respectively.
                    cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly_Select", SqlDbType.Int).Value = str1;
                    cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly_Insert", SqlDbType.Int).Value = str2;
                }
                // The affected-row count from ExecuteNonQuery is discarded, so true only means
                // that no exception was raised.
                cmd_Stored_Procedure.ExecuteNonQuery();
                cmd_Stored_Procedure.Parameters.Clear();
                disconnect();
                return true;
            }
            catch (Exception exception)
            {
                // Any exception from connect, parameter setup or execution lands here. The user
                // sees the exception text in a right-aligned box with fixed captions, and the
                // caller gets false instead of an exception.
                MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        public bool Exec_Proc_Transfer_Information(string Name_StoredProcedure, string Type_Call_Procedure, string dbMabda, string dbMagsad, string Call_Frm)
        {
            try
            {
                connect();
                cmd_Stored_Procedure.Parameters.Clear();
                da.SelectCommand = cmd_Stored_Procedure;
                cmd_Stored_Procedure.Connection = con;
                cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
                cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
                cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Procedure", SqlDbType.NVarChar).Value = Type_Call_Procedure;
                cmd_Stored_Procedure.Parameters.AddWithValue("@dbMabda", SqlDbType.NVarChar).Value = dbMabda;
                cmd_Stored_Procedure.Parameters.AddWithValue("@dbMagsad", SqlDbType.NVarChar).Value = dbMagsad;
                cmd_Stored_Procedure.ExecuteNonQuery();
                cmd_Stored_Procedure.Parameters.Clear();
                disconnect();
                return true;
            }
            catch (Exception exception)
            {
                MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        public bool Create_Drop_Sequnce(string Name_StoredProcedure, double Start_Number_Sequence, string Sequence_Name)
        {
            try
            {
                connect();
                cmd_Stored_Procedure.Parameters.Clear();
                da.SelectCommand = cmd_Stored_Procedure;
                cmd_Stored_Procedure.Connection = con;
                cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
                cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
                if (Name_StoredProcedure == "Proc_Drop_Sequence")
                {
                    cmd_Stored_Procedure.Parameters.AddWithValue("@Sequence_Name", SqlDbType.NVarChar).Value = Sequence_Name;
                }
                else if (Name_StoredProcedure == "Proc_Create_Sequence")
                {
                    // The start number arrives as a double and is assigned as is. The Decimal name
                    // here is only the first value of the parameter, which this assignment
                    // replaces.
                    cmd_Stored_Procedure.Parameters.AddWithValue("@Start_Number", SqlDbType.Decimal).Value = Start_Number_Sequence;
                    cmd_Stored_Procedure.Parameters.AddWithValue("@Sequence_Name", SqlDbType.NVarChar).Value = Sequence_Name;
                }
                cmd_Stored_Procedure.ExecuteNonQuery();
                cmd_Stored_Procedure.Parameters.Clear();
                disconnect();
                return true;
            }
            catch (Exception exception)
            {
                MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // On failure this catch also calls disconnect() before returning false, so a
                // failed call still closes through the inherited method.
                disconnect();
                return false;
            }
        }

        public DataTable Soldalin(string Name_StoredProcedure, string Type_Call_Proc, string Str_Search_Where, string Str_Search_Where_Selected_Code, string Str_Sod_Zyani, string Str_Eftetahye, int ID_tbl_SalMaly, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Str_Search_Where", SqlDbType.NVarChar).Value = Str_Search_Where;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Str_Search_Where_Selected_Code", SqlDbType.NVarChar).Value = Str_Search_Where_Selected_Code;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Str_Sod_Zyani", SqlDbType.NVarChar).Value = Str_Sod_Zyani;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Str_Eftetahye", SqlDbType.NVarChar).Value = Str_Eftetahye;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        public DataTable Gardesh(string Name_StoredProcedure, string Type_Call_Proc, string Str_Search_Where1, string Str_Search_Where2, string Str_Eftetahye, string Str_Sod_Zyani, string Str_Ekhtetamye, int ID_tbl_SalMaly, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Where1", SqlDbType.NVarChar).Value = Str_Search_Where1;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Where2", SqlDbType.NVarChar).Value = Str_Search_Where2;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Str_Eftetahye", SqlDbType.NVarChar).Value = Str_Eftetahye;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Str_Sod_Zyani", SqlDbType.NVarChar).Value = Str_Sod_Zyani;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Str_Ekhtetamye", SqlDbType.NVarChar).Value = Str_Ekhtetamye;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        /// <summary>
        /// Date1 and Date2 are sent as text, not as date types. Any check on their format or order
        /// happens in the procedure or in the caller.
        /// </summary>
        public DataTable Detail_Bzy(string Name_StoredProcedure, string Type_Call_Proc, string Date1, string Date2, long ID_tbl_Bzy, int ID_tbl_SalMaly, string Where_Query, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Date1", SqlDbType.NVarChar).Value = Date1;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Date2", SqlDbType.NVarChar).Value = Date2;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Bzy", SqlDbType.BigInt).Value = ID_tbl_Bzy;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Where_Query", SqlDbType.NVarChar).Value = Where_Query;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        public DataTable Tarazname(string Name_StoredProcedure, string Type_Call_Proc, int ID_tbl_SalMaly, string Date1, string Date2, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Date1", SqlDbType.NVarChar).Value = Date1;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Date2", SqlDbType.NVarChar).Value = Date2;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        public DataTable Mnd_Kala(string Name_StoredProcedure, long ID_tbl_Kala, int ID_tbl_Anbar, int ID_tbl_SalMaly, string Type_Call_Proc, string Call_Frm)
        {
            // For example, "Code=5@frmX" yields "Code=5". A string with no '@' is sent whole, and
            // a null Call_Frm throws here, before connect() opens anything.
            var strArray = Call_Frm.Split(new char[] { '@' });
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Kala", SqlDbType.BigInt).Value = ID_tbl_Kala;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Anbar", SqlDbType.Int).Value = ID_tbl_Anbar;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@where", SqlDbType.NVarChar).Value = strArray[0];
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        /// <summary>
        /// Takes the same parameters as Mnd_Kala, but the filter comes straight from Where and
        /// Call_Frm is not split.
        /// </summary>
        public DataTable Mnd_Kala_frmBahaye_Tamam_Shode(string Name_StoredProcedure, long ID_tbl_Kala, int ID_tbl_Anbar, int ID_tbl_SalMaly, string Type_Call_Proc, string Where, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Kala", SqlDbType.BigInt).Value = ID_tbl_Kala;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Anbar", SqlDbType.Int).Value = ID_tbl_Anbar;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@where", SqlDbType.NVarChar).Value = Where;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        public DataTable Mnd_Kala_WhenEdit(string Name_StoredProcedure, string ID_tbl, string What_Factor_editing, long ID_tbl_Kala, int ID_tbl_Anbar, int ID_tbl_SalMaly, string Type_Call_Proc, string Call_Frm)
        {
            // As in Mnd_Kala, the text before the first '@' in Call_Frm becomes the @where filter.
            // A null Call_Frm throws before the connection is opened.
            var strArray = Call_Frm.Split(new char[] { '@' });
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl", SqlDbType.NVarChar).Value = ID_tbl;
            cmd_Stored_Procedure.Parameters.AddWithValue("@What_Factor_editing", SqlDbType.NVarChar).Value = What_Factor_editing;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Kala", SqlDbType.BigInt).Value = ID_tbl_Kala;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Anbar", SqlDbType.Int).Value = ID_tbl_Anbar;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@where", SqlDbType.NVarChar).Value = strArray[0];
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        public DataTable Proc_tbl_Anb_G(string Name_StoredProcedure, string Type_Call_Proc, string Where_Query, long ID_tbl_Anb_G, int ID_tbl_Anbar, int ID_tbl_SalMaly, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Where_Query", SqlDbType.NVarChar).Value = Where_Query;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Anb_G", SqlDbType.BigInt).Value = ID_tbl_Anb_G;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Anbar", SqlDbType.Int).Value = ID_tbl_Anbar;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        public DataTable Proc_tbl_Pricing(string Name_StoredProcedure, string Type_Call_Proc, long ID_tbl_Pricing, long ID_tbl_Kala, string Datee, int ID_tbl_SalMaly, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Pricing", SqlDbType.BigInt).Value = ID_tbl_Pricing;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_Kala", SqlDbType.BigInt).Value = ID_tbl_Kala;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Datee", SqlDbType.NVarChar).Value = Datee;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        /// <summary>
        /// Besides the filter strings, the method derives two integer flags that tell the procedure
        /// whether each of two of those filters was supplied.
        /// </summary>
        public DataTable Porsant_Bzy(string Name_StoredProcedure, string Type_Call_Proc, long ID_tbl, int ID_tbl_SalMaly, string Where_BazaryabHa, string Where_KalaPorsant, string Where_KhadamatPorsant, string Where_Query, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl", SqlDbType.BigInt).Value = ID_tbl;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Where_BazaryabHa", SqlDbType.NVarChar).Value = Where_BazaryabHa;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Where_KalaPorsant", SqlDbType.NVarChar).Value = Where_KalaPorsant;
            // The flag comes from the string itself: "" gives @Is_KalaPorsant 0, and any other
            // value, null included, gives 1, because null is not equal to "".
            if (Where_KalaPorsant == "")
            {
                cmd_Stored_Procedure.Parameters.AddWithValue("@Is_KalaPorsant", SqlDbType.Int).Value = 0;
            }
            else
            {
                cmd_Stored_Procedure.Parameters.AddWithValue("@Is_KalaPorsant", SqlDbType.Int).Value = 1;
            }
            cmd_Stored_Procedure.Parameters.AddWithValue("@Where_KhadamatPorsant", SqlDbType.NVarChar).Value = Where_KhadamatPorsant;
            // Same rule for the second filter: Where_KhadamatPorsant "" gives @Is_KhadamatPorsant
            // 0, and anything else gives 1.
            if (Where_KhadamatPorsant == "")
            {
                cmd_Stored_Procedure.Parameters.AddWithValue("@Is_KhadamatPorsant", SqlDbType.Int).Value = 0;
            }
            else
            {
                cmd_Stored_Procedure.Parameters.AddWithValue("@Is_KhadamatPorsant", SqlDbType.Int).Value = 1;
            }
            cmd_Stored_Procedure.Parameters.AddWithValue("@Where_Query", SqlDbType.NVarChar).Value = Where_Query;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }

        public DataTable Proc_tbl_Khrj_Ch(string Name_StoredProcedure, string Type_Call_Proc, long ID_tbl, int ID_tbl_SalMaly, int Old_ID_tbl_SalMaly, string Where_Query, string Call_Frm)
        {
            var dataSet = new DataSet();
            connect();
            cmd_Stored_Procedure.Parameters.Clear();
            cmd_Stored_Procedure.Connection = con;
            cmd_Stored_Procedure.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Type_Call_Proc", SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl_SalMaly", SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Old_ID_tbl_SalMaly", SqlDbType.Int).Value = Old_ID_tbl_SalMaly;
            cmd_Stored_Procedure.Parameters.AddWithValue("@ID_tbl", SqlDbType.BigInt).Value = ID_tbl;
            cmd_Stored_Procedure.Parameters.AddWithValue("@Where_Query", SqlDbType.NVarChar).Value = Where_Query;
            da.SelectCommand = cmd_Stored_Procedure;
            dataSet.Clear();
            da.Fill(dataSet);
            cmd_Stored_Procedure.Parameters.Clear();
            disconnect();
            return dataSet.Tables[0];
        }
    }
}
