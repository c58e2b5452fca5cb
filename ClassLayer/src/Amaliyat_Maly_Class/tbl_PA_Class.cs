/*
 * Reads and writes rows of the tbl_PA table through one mutable instance: callers fill the public
 * underscore fields, then call a save method, which binds those fields as SQL parameters and runs
 * a single statement. There are two parallel sets of methods. The plain ones call connect, run
 * through cmd and docommand, clear cmd's parameters and disconnect. The _Taransaction write
 * methods use cmd1 and docommand1, never connect or disconnect, and return a bool instead of
 * letting exceptions escape. Every update and delete finds the row by ID_tbl_PA together with
 * GlobalVars.Global_ID_tbl_SalMaly, and Insert stores that same global value, so writes never
 * cross into another SalMaly. Chek_AllReady_Updated compares the stored Dt_Up, Tm_Up and
 * ID_tbl_Users_Up with a copy the caller read earlier, and Update_LastUp restamps those columns,
 * so together they let a caller notice that another form changed or deleted the row in between.
 */
namespace ClassLayer.Amaliyat_Maly_Class
{
    using System;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using DataLayer;
    using ClassLayer;

    /// <summary>
    /// Uses connect, disconnect, cmd, cmd1, docommand, docommand1, dataselect and dataselect1
    /// without qualification, so these come from DataAccessLayer. The fields act as a single row
    /// buffer: values left from an earlier call stay on the instance and are written again unless
    /// the caller overwrites them first.
    /// </summary>
    public class tbl_PA_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key. Insert stores exactly this value and nothing here generates one, so the caller
        /// must set it. Every update, delete and Chek_AllReady_Updated's lookups match on it
        /// together with the global SalMaly id.
        /// </summary>
        public long _ID_tbl_PA;
        /// <summary>
        /// Written by Insert, by the full Update and by Update_ID_tbl_TarafHesab, which changes
        /// only this column.
        /// </summary>
        public long _ID_tbl_TarafHesab;
        public string _Typ_PA;
        /// <summary>
        /// Starts as an empty string rather than null, so an Insert or Update that never assigns it
        /// writes an empty string.
        /// </summary>
        public string _Code_HsMt_S2_PA = "";
        public string _Type_Tafsir_In_Sayer = "";
        public int _ID_tbl_Arz = 0;//ID_tbl_Arz ارز پرداخت
        public double _Mbg_Arz = 0;//مبلغ ارزی پرداخت
        public string _Date_PA;
        public string _Dt_C_PA;
        public string _Tm_C_PA;
        public string _Desc_PA;
        public double _M_Frm_S;
        /// <summary>
        /// This field and the other _Az fields start at 0 and are reset to 0 by Set_Arz_Fields,
        /// together with _ID_tbl_Arz and _Mbg_Arz.
        /// </summary>
        public double _M_Frm_S_Az = 0;
        public int _ID_tbl_Sandog;
        public string _Dat_T_S;
        public string _N_R_S;
        public string _DC_Frm_S;
        public double _J_PA_Chek;
        public double _J_PA_H;
        public double _J_PA_H_Az = 0;
        public double _J_PA_Sayer = 0;
        public double _J_PA_Sayer_Az = 0;
        /// <summary>
        /// Written by Insert and Update, and also by Update_J_PA_Chek, which always writes it in
        /// the same statement as _J_PA_Chek.
        /// </summary>
        public double _J_PA;
        public double _J_PA_Az = 0;
        /// <summary>
        /// Bound as a Bit parameter, so true and false reach the column as 1 and 0.
        /// </summary>
        public bool _Use_AvalD;
        public string _C_B_frm;
        /// <summary>
        /// Set by Insert. The full Update leaves this column alone; only Update_ID_tbl_S1 and its
        /// transaction twin change it afterwards.
        /// </summary>
        public long _ID_tbl_S1;
        /// <summary>
        /// Only Insert writes this column; no update method in this class touches it.
        /// </summary>
        public bool _Trans_Frm_Old_PA = false;
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// Written only by Insert; later updates keep the creating user's id.
        /// </summary>
        public int _ID_tbl_Users;
        /// <summary>
        /// Dt_Up, Tm_Up and ID_tbl_Users_Up are the stamp that Chek_AllReady_Updated compares.
        /// Insert writes all three from these fields, so the defaults "", "" and 0 make a new row
        /// count as never restamped.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;


        /// <summary>
        /// Zeroes the currency id, the currency amount and every _Az amount. A following Insert or
        /// Update then writes 0 into those six columns instead of values left on the instance from
        /// an earlier payment.
        /// </summary>
        public void Set_Arz_Fields()
        {
            _ID_tbl_Arz = 0;
            _Mbg_Arz = 0;
            _M_Frm_S_Az = 0;
            _J_PA_H_Az = 0;
            _J_PA_Sayer_Az = 0;
            _J_PA_Az = 0;
        }

        /// <summary>
        /// Adds one tbl_PA row from the current field values. Exceptions from connect or docommand
        /// are not caught here, so they reach the caller.
        /// </summary>
        public void Insert()
        {
            DataLayer.DataAccessLayer.connect();

            // The column list and the VALUES list hold the same 33 names in the same order. Any
            // column added to one list must be added to the other and also bound below.
            string SSQL = @"insert into tbl_PA(ID_tbl_PA,ID_tbl_TarafHesab,Typ_PA,Code_HsMt_S2_PA,Type_Tafsir_In_Sayer,
                                                ID_tbl_Arz,
                                                Mbg_Arz,
                                                Date_PA,
                                                Dt_C_PA,
                                                Tm_C_PA,
                                                Desc_PA,
                                                M_Frm_S,
                                                M_Frm_S_Az,
                                                ID_tbl_Sandog,
                                                Dat_T_S,
                                                N_R_S,
                                                DC_Frm_S,
                                                J_PA_Chek,
                                                J_PA_H,
                                                J_PA_H_Az,
                                                J_PA_Sayer,
                                                J_PA_Sayer_Az,
                                                J_PA,
                                                J_PA_Az,
                                                Use_AvalD,
                                                C_B_frm,
                                                ID_tbl_S1,
                                                Trans_Frm_Old_PA,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_ID_tbl_PA,@_ID_tbl_TarafHesab,@_Typ_PA,@_Code_HsMt_S2_PA,@_Type_Tafsir_In_Sayer,
                                                @_ID_tbl_Arz,
                                                @_Mbg_Arz,
                                                @_Date_PA,
                                                @_Dt_C_PA,
                                                @_Tm_C_PA,
                                                @_Desc_PA,
                                                @_M_Frm_S,
                                                @_M_Frm_S_Az,
                                                @_ID_tbl_Sandog,
                                                @_Dat_T_S,
                                                @_N_R_S,
                                                @_DC_Frm_S,
                                                @_J_PA_Chek,
                                                @_J_PA_H,
                                                @_J_PA_H_Az,
                                                @_J_PA_Sayer,
                                                @_J_PA_Sayer_Az,
                                                @_J_PA,
                                                @_J_PA_Az,
                                                @_Use_AvalD,
                                                @_C_B_frm,
                                                @_ID_tbl_S1,
                                                @_Trans_Frm_Old_PA,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // SqlClient accepts parameter names without the @ prefix. The SqlDbType argument
            // becomes the parameter's first value and is immediately replaced by the assigned
            // field, so the parameter type is inferred from the field's value.
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Typ_PA", SqlDbType.NVarChar).Value = _Typ_PA;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_PA", SqlDbType.NVarChar).Value = _Code_HsMt_S2_PA;
            cmd.Parameters.AddWithValue("_Type_Tafsir_In_Sayer", SqlDbType.NVarChar).Value = _Type_Tafsir_In_Sayer;
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
            cmd.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
            cmd.Parameters.AddWithValue("_Date_PA", SqlDbType.NVarChar).Value = _Date_PA;
            cmd.Parameters.AddWithValue("_Dt_C_PA", SqlDbType.NVarChar).Value = _Dt_C_PA;
            cmd.Parameters.AddWithValue("_Tm_C_PA", SqlDbType.NVarChar).Value = _Tm_C_PA;
            cmd.Parameters.AddWithValue("_Desc_PA", SqlDbType.NVarChar).Value = _Desc_PA;
            cmd.Parameters.AddWithValue("_M_Frm_S", SqlDbType.Decimal).Value = _M_Frm_S;
            cmd.Parameters.AddWithValue("_M_Frm_S_Az", SqlDbType.Decimal).Value = _M_Frm_S_Az;
            cmd.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
            cmd.Parameters.AddWithValue("_Dat_T_S", SqlDbType.NVarChar).Value = _Dat_T_S;
            cmd.Parameters.AddWithValue("_N_R_S", SqlDbType.NVarChar).Value = _N_R_S;
            cmd.Parameters.AddWithValue("_DC_Frm_S", SqlDbType.NVarChar).Value = _DC_Frm_S;
            cmd.Parameters.AddWithValue("_J_PA_Chek", SqlDbType.Decimal).Value = _J_PA_Chek;
            cmd.Parameters.AddWithValue("_J_PA_H", SqlDbType.Decimal).Value = _J_PA_H;
            cmd.Parameters.AddWithValue("_J_PA_H_Az", SqlDbType.Decimal).Value = _J_PA_H_Az;
            cmd.Parameters.AddWithValue("_J_PA_Sayer", SqlDbType.Decimal).Value = _J_PA_Sayer;
            cmd.Parameters.AddWithValue("_J_PA_Sayer_Az", SqlDbType.Decimal).Value = _J_PA_Sayer_Az;
            cmd.Parameters.AddWithValue("_J_PA", SqlDbType.Decimal).Value = _J_PA;
            cmd.Parameters.AddWithValue("_J_PA_Az", SqlDbType.Decimal).Value = _J_PA_Az;
            cmd.Parameters.AddWithValue("_Use_AvalD", SqlDbType.Bit).Value = _Use_AvalD;
            cmd.Parameters.AddWithValue("_C_B_frm", SqlDbType.NVarChar).Value = _C_B_frm;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_Trans_Frm_Old_PA", SqlDbType.Bit).Value = _Trans_Frm_Old_PA;
            // Binds the global SalMaly id, not the _ID_tbl_SalMaly field, so a new row always
            // lands in the currently selected SalMaly.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            // Parameters are matched by name, so their order above does not need to follow the
            // column order.
            docommand(SSQL);

            // cmd is shared by every plain method on this instance. Clearing it stops the next
            // call from adding the same parameter names a second time.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites the editable columns of one row. Dt_C_PA, Tm_C_PA, C_B_frm, ID_tbl_S1,
        /// Trans_Frm_Old_PA, ID_tbl_Users and the Dt_Up/Tm_Up/ID_tbl_Users_Up stamp keep their
        /// stored values.
        /// </summary>
        public void Update()
        {
            DataLayer.DataAccessLayer.connect();

            // The WHERE clause also checks the global SalMaly id. A row with the same ID_tbl_PA
            // under another SalMaly is never changed, and if nothing matches, no row changes.
            string SSQL = @"update tbl_PA set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                Typ_PA=@_Typ_PA,
                                                Code_HsMt_S2_PA=@_Code_HsMt_S2_PA,
                                                Type_Tafsir_In_Sayer=@_Type_Tafsir_In_Sayer,
                                                ID_tbl_Arz=@_ID_tbl_Arz,
                                                Mbg_Arz=@_Mbg_Arz,
                                                Date_PA=@_Date_PA,
                                                Desc_PA=@_Desc_PA,
                                                M_Frm_S=@_M_Frm_S,
                                                M_Frm_S_Az=@_M_Frm_S_Az,
                                                ID_tbl_Sandog=@_ID_tbl_Sandog,
                                                Dat_T_S=@_Dat_T_S,
                                                N_R_S=@_N_R_S,
                                                DC_Frm_S=@_DC_Frm_S,
                                                J_PA_Chek=@_J_PA_Chek,
                                                J_PA_H=@_J_PA_H,
                                                J_PA_H_Az=@_J_PA_H_Az,
                                                J_PA_Sayer=@_J_PA_Sayer,
                                                J_PA_Sayer_Az=@_J_PA_Sayer_Az,
                                                J_PA=@_J_PA,
                                                J_PA_Az=@_J_PA_Az,
                                                Use_AvalD=@_Use_AvalD
                                                where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            // Only the 24 names used in this statement are bound; the fields for columns that stay
            // fixed are ignored here.
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_Typ_PA", SqlDbType.NVarChar).Value = _Typ_PA;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_PA", SqlDbType.NVarChar).Value = _Code_HsMt_S2_PA;
            cmd.Parameters.AddWithValue("_Type_Tafsir_In_Sayer", SqlDbType.NVarChar).Value = _Type_Tafsir_In_Sayer;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
            cmd.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
            cmd.Parameters.AddWithValue("_Date_PA", SqlDbType.NVarChar).Value = _Date_PA;
            cmd.Parameters.AddWithValue("_Desc_PA", SqlDbType.NVarChar).Value = _Desc_PA;
            cmd.Parameters.AddWithValue("_M_Frm_S", SqlDbType.Decimal).Value = _M_Frm_S;
            cmd.Parameters.AddWithValue("_M_Frm_S_Az", SqlDbType.Decimal).Value = _M_Frm_S_Az;
            cmd.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
            cmd.Parameters.AddWithValue("_Dat_T_S", SqlDbType.NVarChar).Value = _Dat_T_S;
            cmd.Parameters.AddWithValue("_N_R_S", SqlDbType.NVarChar).Value = _N_R_S;
            cmd.Parameters.AddWithValue("_DC_Frm_S", SqlDbType.NVarChar).Value = _DC_Frm_S;
            cmd.Parameters.AddWithValue("_J_PA_Chek", SqlDbType.Decimal).Value = _J_PA_Chek;
            cmd.Parameters.AddWithValue("_J_PA_H", SqlDbType.Decimal).Value = _J_PA_H;
            cmd.Parameters.AddWithValue("_J_PA_H_Az", SqlDbType.Decimal).Value = _J_PA_H_Az;
            cmd.Parameters.AddWithValue("_J_PA_Sayer", SqlDbType.Decimal).Value = _J_PA_Sayer;
            cmd.Parameters.AddWithValue("_J_PA_Sayer_Az", SqlDbType.Decimal).Value = _J_PA_Sayer_Az;
            cmd.Parameters.AddWithValue("_J_PA", SqlDbType.Decimal).Value = _J_PA;
            cmd.Parameters.AddWithValue("_J_PA_Az", SqlDbType.Decimal).Value = _J_PA_Az;
            cmd.Parameters.AddWithValue("_Use_AvalD", SqlDbType.Bit).Value = _Use_AvalD;

            docommand(SSQL);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Restamps a row with _Dt_Up and _Tm_Up. The user column takes the current user's id from
        /// GlobalVars.dtPermissionUser, not the _ID_tbl_Users_Up field.
        /// </summary>
        public void Update_LastUp()
        {
            DataLayer.DataAccessLayer.connect();

            string SSQL = @"update tbl_PA set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // Reads ID_tbl_Users from the first row of dtPermissionUser. If that table has no rows
            // or the value is not an integer, this throws before docommand runs and the exception
            // reaches the caller.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(SSQL);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only Desc_PA, so a description can be edited without resending the amounts.
        /// </summary>
        public void Update_Desc_PA()
        {
            DataLayer.DataAccessLayer.connect();

            string SSQL = @"update tbl_PA set Desc_PA=@_Desc_PA where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Desc_PA", SqlDbType.NVarChar).Value = _Desc_PA;

            docommand(SSQL);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes J_PA and J_PA_Chek in one statement, so the two columns change together or not at
        /// all. For example, setting _J_PA_Chek to 500 leaves J_PA at its old value unless _J_PA is
        /// also assigned before the call.
        /// </summary>
        public void Update_J_PA_Chek()
        {
            DataLayer.DataAccessLayer.connect();

            string SSQL = @"update tbl_PA set J_PA=@_J_PA,J_PA_Chek=@_J_PA_Chek
                                                where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_J_PA", SqlDbType.Decimal).Value = _J_PA;
            cmd.Parameters.AddWithValue("_J_PA_Chek", SqlDbType.Decimal).Value = _J_PA_Chek;

            docommand(SSQL);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Links the row to a new ID_tbl_S1 value and leaves every other column unchanged.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            DataLayer.DataAccessLayer.connect();

            string SSQL = @"update tbl_PA set ID_tbl_S1=@_ID_tbl_S1
                                                where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

            docommand(SSQL);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Moves the row to a different ID_tbl_TarafHesab without rewriting the amounts or dates.
        /// </summary>
        public void Update_ID_tbl_TarafHesab()
        {
            DataLayer.DataAccessLayer.connect();

            string SSQL = @"update tbl_PA set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab
                                                where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;

            docommand(SSQL);

            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Removes the row only when both ID_tbl_PA and the global SalMaly id match.
        /// </summary>
        public void Delete()
        {
            DataLayer.DataAccessLayer.connect();

            string SSQL = @"delete tbl_PA where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(SSQL);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the query text exactly as given, with no parameters, inside its own
        /// connect/disconnect pair. The caller builds the complete SQL string.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            DataLayer.DataAccessLayer.connect();

            dt = dataselect(query);

            // Clearing here drops any parameters left on cmd, so the next plain call starts empty.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }


        /// <summary>
        /// Returns true when the row read earlier into dt_Old may still be saved, and false after
        /// showing a warning when the row is gone or its stamp changed. dt_Old needs at least one
        /// row with ID_tbl_Users_Up, Dt_Up and Tm_Up columns, because only its first row is
        /// compared.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_PA1)
        {
            try
            {
                // ShamsiDate supplies the date and time comparisons used for the stamp below.
                ShamsiDate date = new ShamsiDate();

                DataTable dt = new DataTable();
                // The statement is built from the numeric ID_tbl_PA1 and the global SalMaly id,
                // and selects only the key because all it needs to know is whether a row exists.
                dt = select("select ID_tbl_PA from tbl_PA where ID_tbl_PA=" + ID_tbl_PA1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                // No matching row means the payment sheet was removed since the caller read it.
                // The warning says so and the save stops with false.
                if (!(dt.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Reads the current stamp of the same row for comparison with the copy in dt_Old.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_PA where ID_tbl_PA=" + ID_tbl_PA1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                // An empty or "0" stored user id means no restamp was ever recorded, so the row is
                // accepted without reading dt_Old at all. For example, a row inserted with the
                // default _ID_tbl_Users_Up of 0 passes even when dt_Old is empty.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;
                // Compares the user ids as text. A stored "7" against an old "5" means another
                // user restamped the row, so the warning is shown and false returned; "5" against
                // "5" moves on to the date check.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // A false result from Check_Date_IS_Equal_Or_No on the stored and old Dt_Up shows
                // the same edited-elsewhere warning.
                if (!date.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Only reached when user and date agree. A false result from Check_Time on the
                // stored and old Tm_Up is the last reason to reject.
                if (!date.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // User, date and time all agree with dt_Old, so the row is taken as unchanged
                // since it was read.
                return true;
            }
            catch (Exception ex)
            {
                // Catches any exception, for example a dt_Old with no rows or without these
                // columns, or the row being deleted between the two queries so Rows[0] does not
                // exist. The message is shown and false returned, so a failed check never allows
                // the save.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Same insert as Insert, but run through cmd1 and docommand1. It never calls connect or
        /// disconnect, so whatever connection or transaction cmd1 uses is managed outside this
        /// method. Returns docommand1's result, or false on any exception.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                // The same 33-column statement as Insert, so a column added there must be added
                // here as well.
                string SSQL = @"insert into tbl_PA(ID_tbl_PA,ID_tbl_TarafHesab,Typ_PA,Code_HsMt_S2_PA,Type_Tafsir_In_Sayer,
                                                ID_tbl_Arz,
                                                Mbg_Arz,
                                                Date_PA,
                                                Dt_C_PA,
                                                Tm_C_PA,
                                                Desc_PA,
                                                M_Frm_S,
                                                M_Frm_S_Az,
                                                ID_tbl_Sandog,
                                                Dat_T_S,
                                                N_R_S,
                                                DC_Frm_S,
                                                J_PA_Chek,
                                                J_PA_H,
                                                J_PA_H_Az,
                                                J_PA_Sayer,
                                                J_PA_Sayer_Az,
                                                J_PA,
                                                J_PA_Az,
                                                Use_AvalD,
                                                C_B_frm,
                                                ID_tbl_S1,
                                                Trans_Frm_Old_PA,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_ID_tbl_PA,@_ID_tbl_TarafHesab,@_Typ_PA,@_Code_HsMt_S2_PA,@_Type_Tafsir_In_Sayer,
                                                @_ID_tbl_Arz,
                                                @_Mbg_Arz,
                                                @_Date_PA,
                                                @_Dt_C_PA,
                                                @_Tm_C_PA,
                                                @_Desc_PA,
                                                @_M_Frm_S,
                                                @_M_Frm_S_Az,
                                                @_ID_tbl_Sandog,
                                                @_Dat_T_S,
                                                @_N_R_S,
                                                @_DC_Frm_S,
                                                @_J_PA_Chek,
                                                @_J_PA_H,
                                                @_J_PA_H_Az,
                                                @_J_PA_Sayer,
                                                @_J_PA_Sayer_Az,
                                                @_J_PA,
                                                @_J_PA_Az,
                                                @_Use_AvalD,
                                                @_C_B_frm,
                                                @_ID_tbl_S1,
                                                @_Trans_Frm_Old_PA,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Typ_PA", SqlDbType.NVarChar).Value = _Typ_PA;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_PA", SqlDbType.NVarChar).Value = _Code_HsMt_S2_PA;
                cmd1.Parameters.AddWithValue("_Type_Tafsir_In_Sayer", SqlDbType.NVarChar).Value = _Type_Tafsir_In_Sayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
                cmd1.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
                cmd1.Parameters.AddWithValue("_Date_PA", SqlDbType.NVarChar).Value = _Date_PA;
                cmd1.Parameters.AddWithValue("_Dt_C_PA", SqlDbType.NVarChar).Value = _Dt_C_PA;
                cmd1.Parameters.AddWithValue("_Tm_C_PA", SqlDbType.NVarChar).Value = _Tm_C_PA;
                cmd1.Parameters.AddWithValue("_Desc_PA", SqlDbType.NVarChar).Value = _Desc_PA;
                cmd1.Parameters.AddWithValue("_M_Frm_S", SqlDbType.Decimal).Value = _M_Frm_S;
                cmd1.Parameters.AddWithValue("_M_Frm_S_Az", SqlDbType.Decimal).Value = _M_Frm_S_Az;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
                cmd1.Parameters.AddWithValue("_Dat_T_S", SqlDbType.NVarChar).Value = _Dat_T_S;
                cmd1.Parameters.AddWithValue("_N_R_S", SqlDbType.NVarChar).Value = _N_R_S;
                cmd1.Parameters.AddWithValue("_DC_Frm_S", SqlDbType.NVarChar).Value = _DC_Frm_S;
                cmd1.Parameters.AddWithValue("_J_PA_Chek", SqlDbType.Decimal).Value = _J_PA_Chek;
                cmd1.Parameters.AddWithValue("_J_PA_H", SqlDbType.Decimal).Value = _J_PA_H;
                cmd1.Parameters.AddWithValue("_J_PA_H_Az", SqlDbType.Decimal).Value = _J_PA_H_Az;
                cmd1.Parameters.AddWithValue("_J_PA_Sayer", SqlDbType.Decimal).Value = _J_PA_Sayer;
                cmd1.Parameters.AddWithValue("_J_PA_Sayer_Az", SqlDbType.Decimal).Value = _J_PA_Sayer_Az;
                cmd1.Parameters.AddWithValue("_J_PA", SqlDbType.Decimal).Value = _J_PA;
                cmd1.Parameters.AddWithValue("_J_PA_Az", SqlDbType.Decimal).Value = _J_PA_Az;
                cmd1.Parameters.AddWithValue("_Use_AvalD", SqlDbType.Bit).Value = _Use_AvalD;
                cmd1.Parameters.AddWithValue("_C_B_frm", SqlDbType.NVarChar).Value = _C_B_frm;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_Trans_Frm_Old_PA", SqlDbType.Bit).Value = _Trans_Frm_Old_PA;
                // As in Insert, the global SalMaly id is stored, not the field.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // Both branches clear cmd1's parameters, so a caller can run several _Taransaction
                // methods in a row on the same instance.
                if (docommand1(SSQL))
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
                // Any exception becomes false with no message, so the caller's bool check is the
                // only signal of failure.
                return false;
            }
        }

        /// <summary>
        /// Transaction twin of Update: it rewrites the same 22 columns through cmd1, leaves the
        /// same columns fixed, and reports the outcome as a bool.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string SSQL = @"update tbl_PA set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                Typ_PA=@_Typ_PA,
                                                Code_HsMt_S2_PA=@_Code_HsMt_S2_PA,
                                                Type_Tafsir_In_Sayer=@_Type_Tafsir_In_Sayer,
                                                ID_tbl_Arz=@_ID_tbl_Arz,
                                                Mbg_Arz=@_Mbg_Arz,
                                                Date_PA=@_Date_PA,
                                                Desc_PA=@_Desc_PA,
                                                M_Frm_S=@_M_Frm_S,
                                                M_Frm_S_Az=@_M_Frm_S_Az,
                                                ID_tbl_Sandog=@_ID_tbl_Sandog,
                                                Dat_T_S=@_Dat_T_S,
                                                N_R_S=@_N_R_S,
                                                DC_Frm_S=@_DC_Frm_S,
                                                J_PA_Chek=@_J_PA_Chek,
                                                J_PA_H=@_J_PA_H,
                                                J_PA_H_Az=@_J_PA_H_Az,
                                                J_PA_Sayer=@_J_PA_Sayer,
                                                J_PA_Sayer_Az=@_J_PA_Sayer_Az,
                                                J_PA=@_J_PA,
                                                J_PA_Az=@_J_PA_Az,
                                                Use_AvalD=@_Use_AvalD
                                                where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                // Only the 24 names used in the statement are bound; cmd1 is emptied again on
                // either result below.
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_Typ_PA", SqlDbType.NVarChar).Value = _Typ_PA;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_PA", SqlDbType.NVarChar).Value = _Code_HsMt_S2_PA;
                cmd1.Parameters.AddWithValue("_Type_Tafsir_In_Sayer", SqlDbType.NVarChar).Value = _Type_Tafsir_In_Sayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
                cmd1.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
                cmd1.Parameters.AddWithValue("_Date_PA", SqlDbType.NVarChar).Value = _Date_PA;
                cmd1.Parameters.AddWithValue("_Desc_PA", SqlDbType.NVarChar).Value = _Desc_PA;
                cmd1.Parameters.AddWithValue("_M_Frm_S", SqlDbType.Decimal).Value = _M_Frm_S;
                cmd1.Parameters.AddWithValue("_M_Frm_S_Az", SqlDbType.Decimal).Value = _M_Frm_S_Az;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
                cmd1.Parameters.AddWithValue("_Dat_T_S", SqlDbType.NVarChar).Value = _Dat_T_S;
                cmd1.Parameters.AddWithValue("_N_R_S", SqlDbType.NVarChar).Value = _N_R_S;
                cmd1.Parameters.AddWithValue("_DC_Frm_S", SqlDbType.NVarChar).Value = _DC_Frm_S;
                cmd1.Parameters.AddWithValue("_J_PA_Chek", SqlDbType.Decimal).Value = _J_PA_Chek;
                cmd1.Parameters.AddWithValue("_J_PA_H", SqlDbType.Decimal).Value = _J_PA_H;
                cmd1.Parameters.AddWithValue("_J_PA_H_Az", SqlDbType.Decimal).Value = _J_PA_H_Az;
                cmd1.Parameters.AddWithValue("_J_PA_Sayer", SqlDbType.Decimal).Value = _J_PA_Sayer;
                cmd1.Parameters.AddWithValue("_J_PA_Sayer_Az", SqlDbType.Decimal).Value = _J_PA_Sayer_Az;
                cmd1.Parameters.AddWithValue("_J_PA", SqlDbType.Decimal).Value = _J_PA;
                cmd1.Parameters.AddWithValue("_J_PA_Az", SqlDbType.Decimal).Value = _J_PA_Az;
                cmd1.Parameters.AddWithValue("_Use_AvalD", SqlDbType.Bit).Value = _Use_AvalD;

                // docommand1's bool is passed straight back, so false covers a failed command as
                // well as a caught exception.
                if (docommand1(SSQL))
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
                // No message is shown here; the caller decides how to report the failure.
                return false;
            }
        }

        /// <summary>
        /// Transaction twin of Update_LastUp: it restamps Dt_Up and Tm_Up from the fields and the
        /// user from dtPermissionUser, through cmd1.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string SSQL = @"update tbl_PA set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // Because this parse runs inside the try, an empty dtPermissionUser or a
                // non-numeric id returns false instead of throwing.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // Both results clear cmd1's parameters before returning.
                if (docommand1(SSQL))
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
        /// Changes only Desc_PA through cmd1 and returns whether docommand1 reported success.
        /// </summary>
        public bool Update_Desc_PA_Taransaction()
        {
            try
            {
                string SSQL = @"update tbl_PA set Desc_PA=@_Desc_PA where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Desc_PA", SqlDbType.NVarChar).Value = _Desc_PA;

                // Parameters are cleared on both results so cmd1 can be reused by the next call.
                if (docommand1(SSQL))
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
                // Any exception, including one from docommand1, yields false.
                return false;
            }
        }

        /// <summary>
        /// Transaction twin of Update_J_PA_Chek: J_PA and J_PA_Chek are written together in one
        /// statement through cmd1.
        /// </summary>
        public bool Update_J_PA_Chek_Taransaction()
        {
            try
            {
                string SSQL = @"update tbl_PA set J_PA=@_J_PA,J_PA_Chek=@_J_PA_Chek
                                                where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_J_PA", SqlDbType.Decimal).Value = _J_PA;
                cmd1.Parameters.AddWithValue("_J_PA_Chek", SqlDbType.Decimal).Value = _J_PA_Chek;

                // The bool from docommand1 is returned after cmd1's parameters are cleared.
                if (docommand1(SSQL))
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
                // Failures are reduced to false without a message.
                return false;
            }
        }

        /// <summary>
        /// Transaction twin of Update_ID_tbl_S1; it changes only ID_tbl_S1 on the row matched by
        /// key and global SalMaly id.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string SSQL = @"update tbl_PA set ID_tbl_S1=@_ID_tbl_S1
                                                where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                // Clearing on both results keeps cmd1 free of these three names for the next call.
                if (docommand1(SSQL))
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
                // Any exception is returned as false.
                return false;
            }
        }

        /// <summary>
        /// Transaction twin of Update_ID_tbl_TarafHesab; it changes only ID_tbl_TarafHesab through
        /// cmd1.
        /// </summary>
        public bool Update_ID_tbl_TarafHesab_Taransaction()
        {
            try
            {
                string SSQL = @"update tbl_PA set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab
                                                where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;

                // docommand1's result is passed through after cmd1 is cleared.
                if (docommand1(SSQL))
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
                // Exceptions are swallowed and reported as false.
                return false;
            }
        }


        /// <summary>
        /// Transaction twin of Delete: it removes the row matching ID_tbl_PA and the global SalMaly
        /// id through cmd1.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string SSQL = @"delete tbl_PA where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // Returns docommand1's result, with cmd1 cleared on both results.
                if (docommand1(SSQL))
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
                // A failed delete reports false and shows nothing.
                return false;
            }
        }

        /// <summary>
        /// Runs the caller's query text through dataselect1 on cmd1 without calling connect or
        /// disconnect, so it reads within whatever cmd1 is already set up for. Unlike the write
        /// methods it has no try, so exceptions from dataselect1 reach the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();

            dt = dataselect1(query);

            // Clears cmd1 after the read so later _Taransaction calls do not meet leftover
            // parameters.
            cmd1.Parameters.Clear();

            return dt;
        }
    }
}
