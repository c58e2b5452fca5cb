/*
 * Reads and writes rows of the tbl_DA table in SQL Server, one row per tbl_DA_Class instance, with
 * every column mirrored by a public field that callers fill before calling a write method. The
 * methods come in two families: the plain ones open a connection, run one statement on the
 * inherited cmd and close it again, while the _Taransaction ones run on the inherited cmd1 without
 * connecting or disconnecting, so several of them can share whatever connection cmd1 already
 * holds. Every WHERE clause and every inserted row is scoped to GlobalVars.Global_ID_tbl_SalMaly.
 * Chek_AllReady_Updated compares a previously loaded snapshot against the stored Dt_Up, Tm_Up and
 * ID_tbl_Users_Up columns before an edit is saved.
 */
using FarsiMessageBox;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DataLayer;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Instance fields map one to one onto tbl_DA columns. The unqualified connect, disconnect,
    /// cmd, cmd1, docommand, docommand1, dataselect and dataselect1 used below are not declared
    /// here and so come from DataAccessLayer. One instance can be reused for several rows because
    /// each write method reads the fields at call time.
    /// </summary>
    public class tbl_DA_Class : DataAccessLayer
    {
        /// <summary>
        /// Together with the global SalMaly id, this field identifies the row in every Update,
        /// Delete and the concurrency check. Insert stores it as given, so the caller must supply
        /// the key value before inserting.
        /// </summary>
        public long _ID_tbl_DA;
        public long _ID_tbl_TarafHesab;
        public string _Typ_DA;
        /// <summary>
        /// This field and _Type_Tafsir_In_Sayer default to empty strings, so a row inserted without
        /// setting them gets empty text rather than NULL.
        /// </summary>
        public string _Code_HsMt_S2_DA = "";
        public string _Type_Tafsir_In_Sayer = "";
        //در صورت وجود برگ دریافت ارزی
        public int _ID_tbl_Arz = 0;
        /// <summary>
        /// The whole group of currency fields (this one, _ID_tbl_Arz and the *_Az amounts) is
        /// cleared by Set_Arz_Fields. Insert and both full updates write all of them.
        /// </summary>
        public double _Mbg_Arz = 0;
        /// <summary>
        /// The date and time fields are plain strings that are passed straight into NVarChar
        /// parameters. No parsing or validation happens in this class.
        /// </summary>
        public String _Dt_DA;
        public String _Dt_C_DA;
        public String _Tm_C_DA;
        public String _Dc_DA;
        /// <summary>
        /// The Double amount fields are all sent as SqlDbType.Decimal parameters.
        /// </summary>
        public Double _M_to_S;
        public Double _M_to_S_Az;
        public int _ID_tbl_Sandog;
        public String _Dat_To_S;
        public String _N_R_S;
        public String _DC_To_S;
        /// <summary>
        /// The J_DA_* amounts are stored independently. No method here computes one from another,
        /// so any totals must be worked out by the caller before writing.
        /// </summary>
        public Double _J_DA_Ch;
        public Double _J_DA_K;
        public Double _J_DA_H;
        public Double _J_DA_H_Az;
        public Double _J_DA_Sayer;
        public Double _J_DA_Sayer_Az;
        public Double _J_DA;
        public Double _J_DA_Az;
        public bool _Use_AvalD;//کاربر با قید درست یا نادرست
        public String _C_B_frm;
        public long _ID_tbl_S1;
        /// <summary>
        /// Insert and every WHERE clause use GlobalVars.Global_ID_tbl_SalMaly rather than this
        /// field, so the SalMaly value stored in a row is the global one at the time of the call.
        /// </summary>
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// Defaults to false and is written only by the two Insert methods. No update here changes
        /// it afterwards.
        /// </summary>
        public bool _Trans_Frm_Old_DA = false;
        /// <summary>
        /// Written only at insert time. The full updates leave the creating user's id unchanged.
        /// </summary>
        public int _ID_tbl_Users;
        /// <summary>
        /// Dt_Up, Tm_Up and ID_tbl_Users_Up form the last-change stamp that Chek_AllReady_Updated
        /// compares. Their defaults ("" , "" and 0) make a freshly inserted row count as never
        /// edited, because that check returns true when the stored user id is empty or "0".
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Insert writes this field as is. The Update_LastUp methods ignore it and take the user id
        /// from GlobalVars.dtPermissionUser instead.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;
        /// <summary>
        /// Zeroes the currency id, the currency amount and every *_Az amount in memory only.
        /// Nothing reaches the database until a later Insert or Update, which then writes those
        /// zeros into the corresponding columns.
        /// </summary>
        public void Set_Arz_Fields()
        {
            //------------------------برگ دریافت ارزی
            _ID_tbl_Arz = 0;
            _Mbg_Arz = 0;
            _M_to_S_Az = 0;
            _J_DA_H_Az = 0;
            _J_DA_Sayer_Az = 0;
            _J_DA_Az = 0;
        }
        /// <summary>
        /// Writes a new row built from every field in a single INSERT, using its own connection on
        /// cmd.
        /// </summary>
        public void Insert()
        {
            // Opens the connection that cmd runs on. The matching disconnect comes at the end of
            // the method.
            connect();
            // The column list and the VALUES list are aligned one to one. A column added to one
            // list needs the same position in the other and a matching parameter below.
            string command = @"insert into tbl_DA(ID_tbl_DA,
                                                ID_tbl_TarafHesab,Typ_DA,Code_HsMt_S2_DA,Type_Tafsir_In_Sayer,
                                                ID_tbl_Arz,
                                                Mbg_Arz,
                                                Dt_DA,
                                                Dt_C_DA,
                                                Tm_C_DA,
                                                Dc_DA,
                                                M_to_S,
                                                M_to_S_Az,
                                                ID_tbl_Sandog,
                                                Dat_To_S,
                                                N_R_S,
                                                DC_To_S,
                                                J_DA_Ch,
                                                J_DA_K,
                                                J_DA_H,
                                                J_DA_H_Az,
                                                J_DA_Sayer,
                                                J_DA_Sayer_Az,
                                                J_DA,
                                                J_DA_Az,
                                                Use_AvalD,
                                                C_B_frm,
                                                ID_tbl_S1,
                                                Trans_Frm_Old_DA,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_ID_tbl_DA,
                                                @_ID_tbl_TarafHesab,@_Typ_DA,@_Code_HsMt_S2_DA,@_Type_Tafsir_In_Sayer,
                                                @_ID_tbl_Arz,
                                                @_Mbg_Arz,
                                                @_Dt_DA,
                                                @_Dt_C_DA,
                                                @_Tm_C_DA,
                                                @_Dc_DA,
                                                @_M_to_S,
                                                @_M_to_S_Az,
                                                @_ID_tbl_Sandog,
                                                @_Dat_To_S,
                                                @_N_R_S,
                                                @_DC_To_S,
                                                @_J_DA_Ch,
                                                @_J_DA_K,
                                                @_J_DA_H,
                                                @_J_DA_H_Az,
                                                @_J_DA_Sayer,
                                                @_J_DA_Sayer_Az,
                                                @_J_DA,
                                                @_J_DA_Az,
                                                @_Use_AvalD,
                                                @_C_B_frm,
                                                @_ID_tbl_S1,
                                                @_Trans_Frm_Old_DA,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // SqlClient binds parameters by name, so the order of these Add calls need not follow
            // the SQL text. Each named placeholder in the SQL must still have exactly one
            // parameter, and a duplicate name on the same command is rejected.
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Typ_DA", SqlDbType.NVarChar).Value = _Typ_DA;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_DA", SqlDbType.NVarChar).Value = _Code_HsMt_S2_DA;
            cmd.Parameters.AddWithValue("_Type_Tafsir_In_Sayer", SqlDbType.NVarChar).Value = _Type_Tafsir_In_Sayer;
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
            cmd.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
            cmd.Parameters.AddWithValue("_Dt_DA", SqlDbType.NVarChar).Value = _Dt_DA;
            cmd.Parameters.AddWithValue("_Dt_C_DA", SqlDbType.NVarChar).Value = _Dt_C_DA;
            cmd.Parameters.AddWithValue("_Tm_C_DA", SqlDbType.NVarChar).Value = _Tm_C_DA;
            cmd.Parameters.AddWithValue("_Dc_DA", SqlDbType.NVarChar).Value = _Dc_DA;
            cmd.Parameters.AddWithValue("_M_to_S", SqlDbType.Decimal).Value = _M_to_S;
            cmd.Parameters.AddWithValue("_M_to_S_Az", SqlDbType.Decimal).Value = _M_to_S_Az;
            cmd.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
            cmd.Parameters.AddWithValue("_Dat_To_S", SqlDbType.NVarChar).Value = _Dat_To_S;
            cmd.Parameters.AddWithValue("_N_R_S", SqlDbType.NVarChar).Value = _N_R_S;
            cmd.Parameters.AddWithValue("_DC_To_S", SqlDbType.NVarChar).Value = _DC_To_S;
            cmd.Parameters.AddWithValue("_J_DA_Ch", SqlDbType.Decimal).Value = _J_DA_Ch;
            cmd.Parameters.AddWithValue("_J_DA_K", SqlDbType.Decimal).Value = _J_DA_K;
            cmd.Parameters.AddWithValue("_J_DA_H", SqlDbType.Decimal).Value = _J_DA_H;
            cmd.Parameters.AddWithValue("_J_DA_H_Az", SqlDbType.Decimal).Value = _J_DA_H_Az;
            cmd.Parameters.AddWithValue("_J_DA_Sayer", SqlDbType.Decimal).Value = _J_DA_Sayer;
            cmd.Parameters.AddWithValue("_J_DA_Sayer_Az", SqlDbType.Decimal).Value = _J_DA_Sayer_Az;
            cmd.Parameters.AddWithValue("_J_DA", SqlDbType.Decimal).Value = _J_DA;
            cmd.Parameters.AddWithValue("_J_DA_Az", SqlDbType.Decimal).Value = _J_DA_Az;
            cmd.Parameters.AddWithValue("_Use_AvalD", SqlDbType.Bit).Value = _Use_AvalD;
            cmd.Parameters.AddWithValue("_C_B_frm", SqlDbType.NVarChar).Value = _C_B_frm;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_Trans_Frm_Old_DA", SqlDbType.Bit).Value = _Trans_Frm_Old_DA;
            // Takes the global SalMaly id, not _ID_tbl_SalMaly, so the row lands in the SalMaly
            // that is currently selected application-wide.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            // Runs the statement on cmd. Its result is ignored, so this method gives no success
            // signal to the caller.
            docommand(command);
            // cmd is shared by every plain method on this instance. Without this Clear, the next
            // call would add parameters with the same names a second time.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Overwrites the editable columns of an existing row matched by ID_tbl_DA and the global
        /// SalMaly. It leaves alone the creation date and time, C_B_frm, ID_tbl_S1,
        /// Trans_Frm_Old_DA, the creating user and the last-change stamp, which have their own
        /// methods or are fixed at insert.
        /// </summary>
        public void Update()
        {
            connect();
            // When no row matches the id within the current SalMaly, the UPDATE changes nothing
            // and the method still returns normally.
            string command = @"update tbl_DA set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                Typ_DA=@_Typ_DA,
                                                Code_HsMt_S2_DA=@_Code_HsMt_S2_DA,
                                                Type_Tafsir_In_Sayer=@_Type_Tafsir_In_Sayer,
                                                ID_tbl_Arz=@_ID_tbl_Arz,
                                                Mbg_Arz=@_Mbg_Arz,
                                                Dt_DA=@_Dt_DA,
                                                Dc_DA=@_Dc_DA,
                                                M_to_S=@_M_to_S,
                                                M_to_S_Az=@_M_to_S_Az,
                                                ID_tbl_Sandog=@_ID_tbl_Sandog,
                                                Dat_To_S=@_Dat_To_S,
                                                N_R_S=@_N_R_S,
                                                DC_To_S=@_DC_To_S,
                                                J_DA_Ch=@_J_DA_Ch,
                                                J_DA_K=@_J_DA_K,
                                                J_DA_H=@_J_DA_H,
                                                J_DA_H_Az=@_J_DA_H_Az,
                                                J_DA_Sayer=@_J_DA_Sayer,
                                                J_DA_Sayer_Az=@_J_DA_Sayer_Az,
                                                J_DA=@_J_DA,
                                                J_DA_Az=@_J_DA_Az,
                                                Use_AvalD=@_Use_AvalD
                                                where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            // The key and SalMaly parameters are added first here while the SQL lists them last.
            // This works because binding is by name.
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_Typ_DA", SqlDbType.NVarChar).Value = _Typ_DA;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_DA", SqlDbType.NVarChar).Value = _Code_HsMt_S2_DA;
            cmd.Parameters.AddWithValue("_Type_Tafsir_In_Sayer", SqlDbType.NVarChar).Value = _Type_Tafsir_In_Sayer;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
            cmd.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
            cmd.Parameters.AddWithValue("_Dt_DA", SqlDbType.NVarChar).Value = _Dt_DA;
            cmd.Parameters.AddWithValue("_Dc_DA", SqlDbType.NVarChar).Value = _Dc_DA;
            cmd.Parameters.AddWithValue("_M_to_S", SqlDbType.Decimal).Value = _M_to_S;
            cmd.Parameters.AddWithValue("_M_to_S_Az", SqlDbType.Decimal).Value = _M_to_S_Az;
            cmd.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
            cmd.Parameters.AddWithValue("_Dat_To_S", SqlDbType.NVarChar).Value = _Dat_To_S;
            cmd.Parameters.AddWithValue("_N_R_S", SqlDbType.NVarChar).Value = _N_R_S;
            cmd.Parameters.AddWithValue("_DC_To_S", SqlDbType.NVarChar).Value = _DC_To_S;
            cmd.Parameters.AddWithValue("_J_DA_Ch", SqlDbType.Decimal).Value = _J_DA_Ch;
            cmd.Parameters.AddWithValue("_J_DA_K", SqlDbType.Decimal).Value = _J_DA_K;
            cmd.Parameters.AddWithValue("_J_DA_H", SqlDbType.Decimal).Value = _J_DA_H;
            cmd.Parameters.AddWithValue("_J_DA_H_Az", SqlDbType.Decimal).Value = _J_DA_H_Az;
            cmd.Parameters.AddWithValue("_J_DA_Sayer", SqlDbType.Decimal).Value = _J_DA_Sayer;
            cmd.Parameters.AddWithValue("_J_DA_Sayer_Az", SqlDbType.Decimal).Value = _J_DA_Sayer_Az;
            cmd.Parameters.AddWithValue("_J_DA", SqlDbType.Decimal).Value = _J_DA;
            cmd.Parameters.AddWithValue("_J_DA_Az", SqlDbType.Decimal).Value = _J_DA_Az;
            cmd.Parameters.AddWithValue("_Use_AvalD", SqlDbType.Bit).Value = _Use_AvalD;
            // This method writes the data columns only. To record the editor in the last-change
            // stamp, Update_LastUp must be called separately.
            docommand(command);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Stamps the row with the caller-supplied _Dt_Up and _Tm_Up and with the id of the
        /// logged-in user. A later Chek_AllReady_Updated on another form compares against these
        /// values.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string command = @"update tbl_DA set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The user id comes from the first row of GlobalVars.dtPermissionUser and is parsed as
            // int. An empty table or a non-numeric value throws here, before the statement runs,
            // and nothing in this method catches it.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(command);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only Dc_DA on the row matched by id and the global SalMaly, leaving every other
        /// column unchanged.
        /// </summary>
        public void Update_Dc_DA()
        {
            connect();
            string command = "update tbl_DA set Dc_DA=@_Dc_DA where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Dc_DA", SqlDbType.NVarChar).Value = _Dc_DA;
            docommand(command);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites only J_DA and J_DA_Ch. The other J_DA_* amounts keep their stored values, so
        /// the caller must keep them consistent.
        /// </summary>
        public void Update_JDA_JCh()
        {
            connect();
            string command = @"update tbl_DA set J_DA=@_J_DA,J_DA_Ch=@_J_DA_Ch
                                                where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_J_DA", SqlDbType.Decimal).Value = _J_DA;
            cmd.Parameters.AddWithValue("_J_DA_Ch", SqlDbType.Decimal).Value = _J_DA_Ch;
            docommand(command);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Sets only ID_tbl_S1, which the full Update never touches. After the row exists, this is
        /// the only way shown here to change that column.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            string command = @"update tbl_DA set ID_tbl_S1=@_ID_tbl_S1
                                                where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(command);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row matched by id and the global SalMaly. Rows with the same id under
        /// another SalMaly are untouched.
        /// </summary>
        public void Delete()
        {
            connect();
            string command = "delete tbl_DA where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(command);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs caller-built SQL text through dataselect on its own connection and returns the
        /// resulting table. The query text is passed through unchanged, with no parameters.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            // The empty DataTable created above is replaced by whatever dataselect returns.
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        /// <summary>
        /// Checks that the row loaded earlier into dt_Old is still present and carries the same
        /// last-change stamp, before the caller saves an edit. It returns false after showing a
        /// message box when the row is gone or its stamp differs, and true otherwise. dt_Old must
        /// have at least one row with Dt_Up, Tm_Up and ID_tbl_Users_Up columns.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_DA1)
        {
            try
            {
                // ShamsiDate supplies the date and time comparison helpers used below.
                ShamsiDate sh = new ShamsiDate();
                DataTable dt_temp = new DataTable();
                // This query and the next build the id and SalMaly into the SQL text by ToString.
                // Both values are numeric, so no quoting is involved.
                dt_temp = select("select ID_tbl_DA from tbl_DA where ID_tbl_DA=" + ID_tbl_DA1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // No matching row means the record was removed elsewhere. The message reports that
                // the sheet was deleted by another form.
                if (!(dt_temp.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".برگه دریافت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Reloads the current stamp. Rows[0] is safe only because the existence check
                // above has just found the row.
                dt_temp = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_DA where ID_tbl_DA=" + ID_tbl_DA1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // An empty or "0" stored user id means the row has never gone through
                // Update_LastUp, so there is nothing to compare and the check passes. For example,
                // a row inserted with the default _ID_tbl_Users_Up of 0 passes here whatever
                // dt_Old holds.
                if (dt_temp.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_temp.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // The user ids are compared as strings. For example, stored "7" against snapshot
                // "5" means another user saved in between, so the method reports an edit by
                // another form and returns false.
                if (dt_temp.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, ".برگه دریافت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // When the user matches, the date is compared by
                // ShamsiDate.Check_Date_IS_Equal_Or_No. A false result is treated the same as a
                // user mismatch.
                if (!sh.Check_Date_IS_Equal_Or_No(dt_temp.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".برگه دریافت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The time is compared last, by ShamsiDate.Check_Time. The same user saving twice
                // on one date is only caught at this step.
                if (!sh.Check_Time(dt_temp.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".برگه دریافت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Reached only when the user, date and time checks all passed.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, for example dt_Old having no rows or missing a column, is shown
                // as its message and treated as a failed check.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Performs the same INSERT as Insert, but on cmd1 and without connecting or disconnecting,
        /// so the caller decides which connection and grouping it runs in. It returns the result of
        /// docommand1, and returns false if anything throws.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                // Keep this statement in step with the one in Insert. The two column lists are
                // separate copies.
                string command = @"insert into tbl_DA(ID_tbl_DA,
                                                ID_tbl_TarafHesab,Typ_DA,Code_HsMt_S2_DA,Type_Tafsir_In_Sayer,
                                                ID_tbl_Arz,
                                                Mbg_Arz,
                                                Dt_DA,
                                                Dt_C_DA,
                                                Tm_C_DA,
                                                Dc_DA,
                                                M_to_S,
                                                M_to_S_Az,
                                                ID_tbl_Sandog,
                                                Dat_To_S,
                                                N_R_S,
                                                DC_To_S,
                                                J_DA_Ch,
                                                J_DA_K,
                                                J_DA_H,
                                                J_DA_H_Az,
                                                J_DA_Sayer,
                                                J_DA_Sayer_Az,
                                                J_DA,
                                                J_DA_Az,
                                                Use_AvalD,
                                                C_B_frm,
                                                ID_tbl_S1,
                                                Trans_Frm_Old_DA,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_ID_tbl_DA,
                                                @_ID_tbl_TarafHesab,@_Typ_DA,@_Code_HsMt_S2_DA,@_Type_Tafsir_In_Sayer,
                                                @_ID_tbl_Arz,
                                                @_Mbg_Arz,
                                                @_Dt_DA,
                                                @_Dt_C_DA,
                                                @_Tm_C_DA,
                                                @_Dc_DA,
                                                @_M_to_S,
                                                @_M_to_S_Az,
                                                @_ID_tbl_Sandog,
                                                @_Dat_To_S,
                                                @_N_R_S,
                                                @_DC_To_S,
                                                @_J_DA_Ch,
                                                @_J_DA_K,
                                                @_J_DA_H,
                                                @_J_DA_H_Az,
                                                @_J_DA_Sayer,
                                                @_J_DA_Sayer_Az,
                                                @_J_DA,
                                                @_J_DA_Az,
                                                @_Use_AvalD,
                                                @_C_B_frm,
                                                @_ID_tbl_S1,
                                                @_Trans_Frm_Old_DA,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                // Parameters go on cmd1, not cmd, so this family never interferes with parameters
                // left pending on cmd.
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Typ_DA", SqlDbType.NVarChar).Value = _Typ_DA;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_DA", SqlDbType.NVarChar).Value = _Code_HsMt_S2_DA;
                cmd1.Parameters.AddWithValue("_Type_Tafsir_In_Sayer", SqlDbType.NVarChar).Value = _Type_Tafsir_In_Sayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
                cmd1.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
                cmd1.Parameters.AddWithValue("_Dt_DA", SqlDbType.NVarChar).Value = _Dt_DA;
                cmd1.Parameters.AddWithValue("_Dt_C_DA", SqlDbType.NVarChar).Value = _Dt_C_DA;
                cmd1.Parameters.AddWithValue("_Tm_C_DA", SqlDbType.NVarChar).Value = _Tm_C_DA;
                cmd1.Parameters.AddWithValue("_Dc_DA", SqlDbType.NVarChar).Value = _Dc_DA;
                cmd1.Parameters.AddWithValue("_M_to_S", SqlDbType.Decimal).Value = _M_to_S;
                cmd1.Parameters.AddWithValue("_M_to_S_Az", SqlDbType.Decimal).Value = _M_to_S_Az;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
                cmd1.Parameters.AddWithValue("_Dat_To_S", SqlDbType.NVarChar).Value = _Dat_To_S;
                cmd1.Parameters.AddWithValue("_N_R_S", SqlDbType.NVarChar).Value = _N_R_S;
                cmd1.Parameters.AddWithValue("_DC_To_S", SqlDbType.NVarChar).Value = _DC_To_S;
                cmd1.Parameters.AddWithValue("_J_DA_Ch", SqlDbType.Decimal).Value = _J_DA_Ch;
                cmd1.Parameters.AddWithValue("_J_DA_K", SqlDbType.Decimal).Value = _J_DA_K;
                cmd1.Parameters.AddWithValue("_J_DA_H", SqlDbType.Decimal).Value = _J_DA_H;
                cmd1.Parameters.AddWithValue("_J_DA_H_Az", SqlDbType.Decimal).Value = _J_DA_H_Az;
                cmd1.Parameters.AddWithValue("_J_DA_Sayer", SqlDbType.Decimal).Value = _J_DA_Sayer;
                cmd1.Parameters.AddWithValue("_J_DA_Sayer_Az", SqlDbType.Decimal).Value = _J_DA_Sayer_Az;
                cmd1.Parameters.AddWithValue("_J_DA", SqlDbType.Decimal).Value = _J_DA;
                cmd1.Parameters.AddWithValue("_J_DA_Az", SqlDbType.Decimal).Value = _J_DA_Az;
                cmd1.Parameters.AddWithValue("_Use_AvalD", SqlDbType.Bit).Value = _Use_AvalD;
                cmd1.Parameters.AddWithValue("_C_B_frm", SqlDbType.NVarChar).Value = _C_B_frm;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_Trans_Frm_Old_DA", SqlDbType.Bit).Value = _Trans_Frm_Old_DA;
                // As in Insert, the SalMaly column takes the global value.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // Both branches clear cmd1's parameters, so a failed statement does not leave
                // names behind for the next _Taransaction call.
                if (docommand1(command))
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
            catch (Exception ex)
            {
                // The exception is swallowed. The caller only sees false and cannot tell a thrown
                // error from a false result of docommand1.
                return false;
            }
        }
        /// <summary>
        /// This is the cmd1 counterpart of Update, writing the same set of columns and leaving the
        /// same columns unchanged. It returns docommand1's result, or false on any exception.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                // Keep this column list identical to the one in Update.
                string command = @"update tbl_DA set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                Typ_DA=@_Typ_DA,
                                                Code_HsMt_S2_DA=@_Code_HsMt_S2_DA,
                                                Type_Tafsir_In_Sayer=@_Type_Tafsir_In_Sayer,
                                                ID_tbl_Arz=@_ID_tbl_Arz,
                                                Mbg_Arz=@_Mbg_Arz,
                                                Dt_DA=@_Dt_DA,
                                                Dc_DA=@_Dc_DA,
                                                M_to_S=@_M_to_S,
                                                M_to_S_Az=@_M_to_S_Az,
                                                ID_tbl_Sandog=@_ID_tbl_Sandog,
                                                Dat_To_S=@_Dat_To_S,
                                                N_R_S=@_N_R_S,
                                                DC_To_S=@_DC_To_S,
                                                J_DA_Ch=@_J_DA_Ch,
                                                J_DA_K=@_J_DA_K,
                                                J_DA_H=@_J_DA_H,
                                                J_DA_H_Az=@_J_DA_H_Az,
                                                J_DA_Sayer=@_J_DA_Sayer,
                                                J_DA_Sayer_Az=@_J_DA_Sayer_Az,
                                                J_DA=@_J_DA,
                                                J_DA_Az=@_J_DA_Az,
                                                Use_AvalD=@_Use_AvalD
                                                where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                // The key parameters again come first and are bound by name.
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_Typ_DA", SqlDbType.NVarChar).Value = _Typ_DA;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_DA", SqlDbType.NVarChar).Value = _Code_HsMt_S2_DA;
                cmd1.Parameters.AddWithValue("_Type_Tafsir_In_Sayer", SqlDbType.NVarChar).Value = _Type_Tafsir_In_Sayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
                cmd1.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
                cmd1.Parameters.AddWithValue("_Dt_DA", SqlDbType.NVarChar).Value = _Dt_DA;
                cmd1.Parameters.AddWithValue("_Dc_DA", SqlDbType.NVarChar).Value = _Dc_DA;
                cmd1.Parameters.AddWithValue("_M_to_S", SqlDbType.Decimal).Value = _M_to_S;
                cmd1.Parameters.AddWithValue("_M_to_S_Az", SqlDbType.Decimal).Value = _M_to_S_Az;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
                cmd1.Parameters.AddWithValue("_Dat_To_S", SqlDbType.NVarChar).Value = _Dat_To_S;
                cmd1.Parameters.AddWithValue("_N_R_S", SqlDbType.NVarChar).Value = _N_R_S;
                cmd1.Parameters.AddWithValue("_DC_To_S", SqlDbType.NVarChar).Value = _DC_To_S;
                cmd1.Parameters.AddWithValue("_J_DA_Ch", SqlDbType.Decimal).Value = _J_DA_Ch;
                cmd1.Parameters.AddWithValue("_J_DA_K", SqlDbType.Decimal).Value = _J_DA_K;
                cmd1.Parameters.AddWithValue("_J_DA_H", SqlDbType.Decimal).Value = _J_DA_H;
                cmd1.Parameters.AddWithValue("_J_DA_H_Az", SqlDbType.Decimal).Value = _J_DA_H_Az;
                cmd1.Parameters.AddWithValue("_J_DA_Sayer", SqlDbType.Decimal).Value = _J_DA_Sayer;
                cmd1.Parameters.AddWithValue("_J_DA_Sayer_Az", SqlDbType.Decimal).Value = _J_DA_Sayer_Az;
                cmd1.Parameters.AddWithValue("_J_DA", SqlDbType.Decimal).Value = _J_DA;
                cmd1.Parameters.AddWithValue("_J_DA_Az", SqlDbType.Decimal).Value = _J_DA_Az;
                cmd1.Parameters.AddWithValue("_Use_AvalD", SqlDbType.Bit).Value = _Use_AvalD;
                // The return value is whatever docommand1 reports. This code does not check
                // whether a row actually matched.
                if (docommand1(command))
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
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// This is the cmd1 counterpart of Update_LastUp. _Dt_Up and _Tm_Up come from the fields,
        /// while the user id again comes from the first row of GlobalVars.dtPermissionUser.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string command = @"update tbl_DA set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // Here an empty permission table or an unparsable id is caught by the surrounding
                // try, and the method returns false instead of throwing.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (docommand1(command))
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
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// The cmd1 counterpart of Update_Dc_DA, returning docommand1's result or false.
        /// </summary>
        public bool Update_Dc_DA_Taransaction()
        {
            try
            {
                // Only Dc_DA changes, scoped by id and the global SalMaly.
                string command = "update tbl_DA set Dc_DA=@_Dc_DA where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Dc_DA", SqlDbType.NVarChar).Value = _Dc_DA;
                if (docommand1(command))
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
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// The cmd1 counterpart of Update_JDA_JCh. Only J_DA and J_DA_Ch are written.
        /// </summary>
        public bool Update_JDA_JCh_Taransaction()
        {
            try
            {
                string command = @"update tbl_DA set J_DA=@_J_DA,J_DA_Ch=@_J_DA_Ch
                                                where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_J_DA", SqlDbType.Decimal).Value = _J_DA;
                cmd1.Parameters.AddWithValue("_J_DA_Ch", SqlDbType.Decimal).Value = _J_DA_Ch;
                if (docommand1(command))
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
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// The cmd1 counterpart of Update_ID_tbl_S1, returning docommand1's result or false on any
        /// exception.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string command = @"update tbl_DA set ID_tbl_S1=@_ID_tbl_S1
                                                where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                if (docommand1(command))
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
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// The cmd1 counterpart of Delete, returning docommand1's result or false on any exception.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                // The WHERE clause matches Delete, so only the row under the current global
                // SalMaly is removed.
                string command = "delete tbl_DA where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                if (docommand1(command))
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
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Runs caller-built SQL through dataselect1 on cmd1 without opening or closing anything,
        /// so it reads within whatever connection state cmd1 already has. Unlike the other
        /// _Taransaction methods, it has no try block, so exceptions reach the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            // The initial empty DataTable is discarded in favour of the result of dataselect1.
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
