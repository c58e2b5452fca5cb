/*
 * Runs the application's stored procedures inside one shared transaction. Each method maps its
 * arguments onto fixed parameter names, then either fills a DataSet through da1 or calls
 * ExecuteNonQuery. con1 and objTrans are read through the DataAccessLayer type name, so every
 * instance works on the same connection and transaction. Nothing here opens, commits or closes
 * them, so the caller begins the transaction first and ends it afterwards. Methods that return
 * tables let exceptions reach the caller, while the three that return Boolean catch them, show the
 * message and return false.
 */
using System;
using System.Data.SqlTypes;
using DataLayer;
using System.Windows.Forms;
using System.Data;
using FarsiMessageBox;

namespace ClassLayer
{
    /// <summary>
    /// Every method shares one command object (cmd_Stored_Procedure1) and one adapter (da1)
    /// inherited from DataAccessLayer. Calls must not overlap, and each one rebuilds the command's
    /// parameters, transaction, connection and text before running it.
    /// </summary>
    public class Exec_Proc_Func_Sql_Taransaction_Class : DataAccessLayer
    {
        /// <summary>
        /// The procedure's key parameter depends on the calling form named in Type_Proc_Func. A
        /// name not listed in the switch adds no key parameter, and the procedure then runs without
        /// one.
        /// </summary>
        public DataSet Select_With_DateSet(string Name_StoredProcedure, Int64 ID_Str, int ID_tbl_SalMaly, string Type_Proc_Func)
        {
            DataSet dt = new DataSet();
            //------------------
            cmd_Stored_Procedure1.Parameters.Clear();
            // The transaction is set before execution because SqlCommand refuses to run on a
            // connection with a pending local transaction unless the command is enlisted in that
            // same transaction.
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            // With CommandType.StoredProcedure, CommandText is only the procedure name, and
            // SqlClient passes the parameters by name. A parameter the procedure does not declare
            // makes the call fail.
            cmd_Stored_Procedure1.CommandType = System.Data.CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            //------------------
            switch (Type_Proc_Func)
            {
                case "frmDaryaft":
                    // AddWithValue takes the SqlDbType enum as its value, and the assignment that
                    // follows replaces it. The parameter type is then inferred from the assigned
                    // value, so an Int64 gives BigInt.
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_DA", System.Data.SqlDbType.BigInt).Value = ID_Str;
                    break;
                case "frmPardakht":
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_PA", System.Data.SqlDbType.BigInt).Value = ID_Str;
                    break;
                // All print-invoice callers share the single key parameter @ID_tbl_F, whatever the
                // invoice kind.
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
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_F", System.Data.SqlDbType.BigInt).Value = ID_Str;
                    break;
                case "frmKardeks_Kala1":
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = ID_Str;
                    break;
                case "frmEntegal_Beyn_Anbar":
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_EAnb", System.Data.SqlDbType.BigInt).Value = ID_Str;
                    break;
            }
            //------------------
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;

            //------------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            // The whole DataSet is returned, so callers get every result set the procedure
            // produces and not only the first.
            da1.Fill(dt);
            // Clearing after the fill leaves the shared command empty for the next caller. If Fill
            // throws, this line is skipped, and the next call's opening Clear handles the
            // leftovers.
            cmd_Stored_Procedure1.Parameters.Clear();
            // Callers pick the result tables themselves. A procedure that selects nothing leaves
            // this DataSet with no tables.
            return dt;
        }

        //3
        public DataTable Factors(string Name_StoredProcedure, string Type_Call_Proc, Int64 ID_tbl, int ID_tbl_SalMaly, string Where_Query, string Call_Frm)
        {
            DataSet dt = new DataSet();
            //---------------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Proc", System.Data.SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl", System.Data.SqlDbType.BigInt).Value = ID_tbl;
            // Where_Query travels as an ordinary string value, so its text reaches the procedure
            // unchanged. What the text does is decided inside the procedure.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Where_Query", System.Data.SqlDbType.NVarChar).Value = Where_Query;
            //---------------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            // Fill runs inside objTrans, so the read sees rows this transaction has written but
            // not yet committed.
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }

        //2
        public DataTable Dafater_Hesabdary(string Name_StoredProcedure, string Type_Call_Proc, Int64 ID_tbl, int ID_tbl_SalMaly, int OldID_tbl_SalMaly, int OlderID_tbl_SalMaly, string Where_Query, string Call_Frm)
        {
            DataSet dt = new DataSet();
            //---------------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Proc", System.Data.SqlDbType.NVarChar).Value = Type_Call_Proc;
            // The three year parameters are filled positionally from the arguments. Swapping OldID
            // and OlderID at the call site would reach the procedure without any error here.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@OldID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = OldID_tbl_SalMaly;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@OlderID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = OlderID_tbl_SalMaly;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl", System.Data.SqlDbType.BigInt).Value = ID_tbl;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Where_Query", System.Data.SqlDbType.NVarChar).Value = Where_Query;
            //---------------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }

        //4
        public DataTable Kala(string Name_StoredProcedure, string Type_Call_Proc, Int32 ID_tbl_SalMaly, Int64 ID_tbl_Kala, Int64 ID_tbl_Users, string where, string Call_Frm)
        {
            DataSet dt = new DataSet();
            //---------------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Proc", System.Data.SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            // The user id is sent on both branches, so the procedure always knows which user made
            // the call.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Users", System.Data.SqlDbType.BigInt).Value = ID_tbl_Users;
            // The service kardex procedure expects @ID_tbl_Khedmat and @Where_Query. Every other
            // caller gets @ID_tbl_Anbar, @ID_tbl_Kala and @where. The item id is reused as the
            // service id, so both branches must keep these exact parameter names.
            if (Call_Frm == "frmKardeks_Khedmat")
            {
                cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Khedmat", System.Data.SqlDbType.BigInt).Value = ID_tbl_Kala;
                cmd_Stored_Procedure1.Parameters.AddWithValue("@Where_Query", System.Data.SqlDbType.NVarChar).Value = where;
            }
            else
            {
                // SqlInt32.Null sends a database NULL, so the warehouse filter is always left
                // empty here. The stock card then covers all warehouses.
                cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Anbar", System.Data.SqlTypes.SqlInt32.Null);
                cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = ID_tbl_Kala;
                cmd_Stored_Procedure1.Parameters.AddWithValue("@where", System.Data.SqlDbType.NVarChar).Value = where;
            }
            //---------------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }

        //5
        public DataTable BahKala(string Name_StoredProcedure, string Type_Call_Proc, Int32 ID_tbl_SalMaly, Int64 ID_tbl_Kala, Int32 ID_tbl_Anbar, Int64 ID_tbl_Users, string where, string Call_Frm)
        {
            DataSet dt = new DataSet();
            //---------------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Proc", System.Data.SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            // The item id always goes as BigInt. Only the warehouse gets the zero-to-NULL rule
            // below.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = ID_tbl_Kala;
            // A warehouse id of 0 means "no warehouse chosen" and is sent as NULL rather than 0.
            // For example, 0 gives NULL, so all warehouses are included, while 3 gives warehouse 3
            // only.
            if (ID_tbl_Anbar == 0)
                cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Anbar", System.Data.SqlTypes.SqlInt32.Null);
            else
                cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Anbar", System.Data.SqlDbType.Int).Value = ID_tbl_Anbar;
            
            // The user id and the where text follow the warehouse. Their order has no effect,
            // because parameters travel by name.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Users", System.Data.SqlDbType.BigInt).Value = ID_tbl_Users;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@where", System.Data.SqlDbType.NVarChar).Value = where;
            //---------------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }

        //6
        public DataTable Detail_TarafHesab(string Name_StoredProcedure, Int32 i, Int64 ID_tbl_TarafHesab, Int32 ID_tbl_SalMaly, string Call_Frm)
        {
            DataSet dt = new DataSet();
            //---------------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            // @i passes through as it is received. Which rows it selects is decided inside the
            // procedure.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@i", System.Data.SqlDbType.Int).Value = i;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_TarafHesab", System.Data.SqlDbType.Int).Value = ID_tbl_TarafHesab;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            //---------------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }

        //7
        public DataTable Rasid_D_P_To_Transfer(string Name_StoredProcedure, string Type_Call_Procedure, string Date_SarResid_Check, Int64 ID_tbl_Chek, int ID_tbl_SalMaly, string Call_Frm)
        {
            DataSet dt = new DataSet();
            //---------------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Procedure", System.Data.SqlDbType.NVarChar).Value = Type_Call_Procedure;
            // The due date goes over as text in @dt without being parsed here. Its format must
            // match whatever the procedure compares it with, and an empty string arrives empty.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@dt", System.Data.SqlDbType.NVarChar).Value = Date_SarResid_Check;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Chek", System.Data.SqlDbType.BigInt).Value = ID_tbl_Chek;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            //---------------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }

        //-----------------
        public Boolean Exec_Procedure(string Name_StoredProcedure, int str1, int str2, string Type_Proc_Func)
        {
            try
            {
                DataSet dt = new DataSet();
                //------------------
                cmd_Stored_Procedure1.Parameters.Clear();
                cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
                cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
                cmd_Stored_Procedure1.CommandType = System.Data.CommandType.StoredProcedure;
                cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
                //------------------
                if (Name_StoredProcedure == "Proc_Updt_Mnd")
                {
                    // Proc_Updt_Mnd gets the year alone. Type_Proc_Func is not sent for it.
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = str1;
                }
                else if (Name_StoredProcedure == "Proc_tbl_Sabt_Karkard")
                {
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Proc", System.Data.SqlDbType.NVarChar).Value = Type_Proc_Func;
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = str2;
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl", System.Data.SqlDbType.BigInt).Value = str1;
                    // The where filter is always sent as an empty string for this procedure.
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@Where_Query", System.Data.SqlDbType.NVarChar).Value = "";
                }
                else if (Name_StoredProcedure == "Proc_User")
                {
                    // Proc_User receives Type_Proc_Func as its where text and nothing else, not
                    // even a year.
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@Where_Query", System.Data.SqlDbType.NVarChar).Value = Type_Proc_Func;
                }
                else
                {
                    // This is the fallback for every procedure name not matched above. These
                    // procedures copy data from the year given in str1 into the year given in
                    // str2.
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly_Select", System.Data.SqlDbType.Int).Value = str1;
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly_Insert", System.Data.SqlDbType.Int).Value = str2;
                }
                //------------------
                cmd_Stored_Procedure1.ExecuteNonQuery();
                cmd_Stored_Procedure1.Parameters.Clear();
                return true;
            }
            catch (Exception ex)
            {

                // The error goes to MsgBox.ShowMessage, so the caller sees only false. The
                // parameters stay on the shared command until the next call's opening Clear.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        //---------------------------------
        public Boolean Exec_Proc_Transfer_Information(string Name_StoredProcedure, string Type_Call_Procedure, string dbMabda, string dbMagsad, string Call_Frm)
        {
            try
            {
                cmd_Stored_Procedure1.Parameters.Clear();
                cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
                cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
                cmd_Stored_Procedure1.CommandType = System.Data.CommandType.StoredProcedure;
                cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;

                // Like the check method, this uses the parameter name @Type_Call_Procedure rather
                // than @Type_Call_Proc.
                cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Procedure", System.Data.SqlDbType.NVarChar).Value = Type_Call_Procedure;
                cmd_Stored_Procedure1.Parameters.AddWithValue("@dbMabda", System.Data.SqlDbType.NVarChar).Value = dbMabda;
                cmd_Stored_Procedure1.Parameters.AddWithValue("@dbMagsad", System.Data.SqlDbType.NVarChar).Value = dbMagsad;

                //------------------
                cmd_Stored_Procedure1.ExecuteNonQuery();
                cmd_Stored_Procedure1.Parameters.Clear();
                return true;
            }
            catch (Exception ex)
            {

                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        //---------------------------------
        public Boolean Create_Drop_Sequnce(string Name_StoredProcedure, double Start_Number_Sequence, string Sequence_Name)
        {
            try
            {
                cmd_Stored_Procedure1.Parameters.Clear();
                cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
                cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
                cmd_Stored_Procedure1.CommandType = System.Data.CommandType.StoredProcedure;
                cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
                //------------------
                if (Name_StoredProcedure == "Proc_Drop_Sequence")
                {
                    // Start_Number_Sequence is not sent when dropping, so any value passed for it
                    // has no effect.
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@Sequence_Name", System.Data.SqlDbType.NVarChar).Value = Sequence_Name;
                }
                else if (Name_StoredProcedure == "Proc_Create_Sequence")
                {
                    // The double start number is sent as Decimal, so a fractional value reaches
                    // the procedure unchanged, and whether to round it is left to the procedure.
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@Start_Number", System.Data.SqlDbType.Decimal).Value = Start_Number_Sequence;
                    cmd_Stored_Procedure1.Parameters.AddWithValue("@Sequence_Name", System.Data.SqlDbType.NVarChar).Value = Sequence_Name;
                }
                //------------------
                cmd_Stored_Procedure1.ExecuteNonQuery();
                cmd_Stored_Procedure1.Parameters.Clear();
                return true;
            }
            catch (Exception ex)
            {

                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        //---------------------------------
        public DataTable Soldalin(string Name_StoredProcedure, string Type_Call_Proc, string Str_Search_Where, string Str_Search_Where_Selected_Code, string Str_Sod_Zyani, string Str_Eftetahye, int ID_tbl_SalMaly, string Call_Frm)
        {
            DataSet dt = new DataSet();
            //-----------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Proc", System.Data.SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Str_Search_Where", System.Data.SqlDbType.NVarChar).Value = Str_Search_Where;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Str_Search_Where_Selected_Code", System.Data.SqlDbType.NVarChar).Value = Str_Search_Where_Selected_Code;
            // Str_Sod_Zyani comes before Str_Eftetahye in this method's arguments, while Gardesh
            // takes them the other way round. A caller passing values by position must follow each
            // method's own order, or the two values swap without any error.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Str_Sod_Zyani", System.Data.SqlDbType.NVarChar).Value = Str_Sod_Zyani;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Str_Eftetahye", System.Data.SqlDbType.NVarChar).Value = Str_Eftetahye;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            //-----------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }

        //--------------
        public DataTable Gardesh(string Name_StoredProcedure, string Type_Call_Proc, string Str_Search_Where1, string Str_Search_Where2, string Str_Eftetahye, string Str_Sod_Zyani, string Str_Ekhtetamye, Int32 ID_tbl_SalMaly, string Call_Frm)
        {
            DataSet dt = new DataSet();
            //------------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Proc", System.Data.SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Where1", System.Data.SqlDbType.NVarChar).Value = Str_Search_Where1;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Where2", System.Data.SqlDbType.NVarChar).Value = Str_Search_Where2;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Str_Eftetahye", System.Data.SqlDbType.NVarChar).Value = Str_Eftetahye;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Str_Sod_Zyani", System.Data.SqlDbType.NVarChar).Value = Str_Sod_Zyani;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Str_Ekhtetamye", System.Data.SqlDbType.NVarChar).Value = Str_Ekhtetamye;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            //------------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }

        //-------
        public DataTable Detail_Bzy(string Name_StoredProcedure, string Type_Call_Proc, string Date1, string Date2, Int64 ID_tbl_Bzy, int ID_tbl_SalMaly, string Where_Query, string Call_Frm)
        {
            DataSet dt = new DataSet();
            //------------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Proc", System.Data.SqlDbType.NVarChar).Value = Type_Call_Proc;
            // Date1 and Date2 are sent as given, so a range with Date1 after Date2 is passed on
            // unchanged.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Date1", System.Data.SqlDbType.NVarChar).Value = Date1;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Date2", System.Data.SqlDbType.NVarChar).Value = Date2;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Bzy", System.Data.SqlDbType.BigInt).Value = ID_tbl_Bzy;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Where_Query", System.Data.SqlDbType.NVarChar).Value = Where_Query;
            //------------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }

        //10
        public DataTable Tarazname(string Name_StoredProcedure, string Type_Call_Proc, Int32 ID_tbl_SalMaly, string Date1, string Date2, string Call_Frm)
        {
            DataSet dt = new DataSet();
            //------------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Proc", System.Data.SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Date1", System.Data.SqlDbType.NVarChar).Value = Date1;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Date2", System.Data.SqlDbType.NVarChar).Value = Date2;
            //------------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }

        //11-----------------------------------kala------1
        public DataTable Mnd_Kala(string Name_StoredProcedure, Int64 ID_tbl_Kala, Int32 ID_tbl_Anbar, Int32 ID_tbl_SalMaly, string Type_Call_Proc, string Call_Frm)
        {
            // Call_Frm carries the where text before the first '@'. For "abc@frmX", "abc" is sent.
            // A string with no '@' is sent whole, and an empty string sends an empty where.
            String[] where = Call_Frm.Split('@');
            DataSet dt = new DataSet();
            //-----------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = ID_tbl_Kala;
            // The warehouse id is sent as given, so 0 reaches the procedure as 0. BahKala sends 0
            // as NULL instead, so the two methods pass the same 0 differently.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Anbar", System.Data.SqlDbType.Int).Value = ID_tbl_Anbar;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Proc", System.Data.SqlDbType.NVarChar).Value = Type_Call_Proc;
            // where[0] always exists, because Split returns at least one element, even for an
            // empty Call_Frm.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@where", System.Data.SqlDbType.NVarChar).Value = where[0];
            //-----------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }

        //-------------------------------anbar--------------12
        public DataTable Proc_tbl_Anb_G(string Name_StoredProcedure, string Type_Call_Proc, string Where_Query, Int64 ID_tbl_Anb_G, int ID_tbl_Anbar, Int32 ID_tbl_SalMaly, string Call_Frm)
        {
            DataSet dt = new DataSet();
            //------------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Proc", System.Data.SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Where_Query", System.Data.SqlDbType.NVarChar).Value = Where_Query;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Anb_G", System.Data.SqlDbType.BigInt).Value = ID_tbl_Anb_G;
            // The warehouse here has no zero-to-NULL rule, so 0 is sent as 0.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_Anbar", System.Data.SqlDbType.Int).Value = ID_tbl_Anbar;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            //------------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }


        //---------------------bazaryab--------13
        public DataTable Porsant_Bzy(string Name_StoredProcedure, string Type_Call_Proc, Int64 ID_tbl, int ID_tbl_SalMaly, string Where_BazaryabHa, string Where_KalaPorsant, string Where_KhadamatPorsant, string Where_Query, string Call_Frm)
        {
            DataSet dt = new DataSet();
            //------------------
            cmd_Stored_Procedure1.Parameters.Clear();
            cmd_Stored_Procedure1.Transaction = DataLayer.DataAccessLayer.objTrans;
            cmd_Stored_Procedure1.Connection = DataLayer.DataAccessLayer.con1;
            cmd_Stored_Procedure1.CommandType = CommandType.StoredProcedure;
            cmd_Stored_Procedure1.CommandText = Name_StoredProcedure;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Type_Call_Proc", System.Data.SqlDbType.NVarChar).Value = Type_Call_Proc;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = ID_tbl_SalMaly;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@ID_tbl", System.Data.SqlDbType.BigInt).Value = ID_tbl;
            // Where_BazaryabHa gets no matching flag. An empty string is sent just as it is.
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Where_BazaryabHa", System.Data.SqlDbType.NVarChar).Value = Where_BazaryabHa;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Where_KalaPorsant", System.Data.SqlDbType.NVarChar).Value = Where_KalaPorsant;
            // The flag comes only from whether the string is empty. "" gives 0, any other text
            // gives 1, and a null string also gives 1 because it is not equal to "".
            if (Where_KalaPorsant == "")
                cmd_Stored_Procedure1.Parameters.AddWithValue("@Is_KalaPorsant", System.Data.SqlDbType.Int).Value = 0;
            else
                cmd_Stored_Procedure1.Parameters.AddWithValue("@Is_KalaPorsant", System.Data.SqlDbType.Int).Value = 1;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Where_KhadamatPorsant", System.Data.SqlDbType.NVarChar).Value = Where_KhadamatPorsant;
            // The service flag follows the same empty-string rule on its own. For example, a
            // Where_KalaPorsant of "" with a Where_KhadamatPorsant of "x" sends @Is_KalaPorsant 0
            // and @Is_KhadamatPorsant 1.
            if (Where_KhadamatPorsant == "")
                cmd_Stored_Procedure1.Parameters.AddWithValue("@Is_KhadamatPorsant", System.Data.SqlDbType.Int).Value = 0;
            else
                cmd_Stored_Procedure1.Parameters.AddWithValue("@Is_KhadamatPorsant", System.Data.SqlDbType.Int).Value = 1;
            cmd_Stored_Procedure1.Parameters.AddWithValue("@Where_Query", System.Data.SqlDbType.NVarChar).Value = Where_Query;
            //------------------
            da1.SelectCommand = cmd_Stored_Procedure1;
            dt.Clear();
            da1.Fill(dt);
            cmd_Stored_Procedure1.Parameters.Clear();
            return dt.Tables[0];
        }
    }
}
