/*
 * Reads and writes rows of two tables, tbl_HV and tbl_Rsd, with one class per table and the same
 * pattern in both. A caller fills the public fields and then calls Insert, Update, Update_LastUp
 * or Delete. Each of these connects, binds named parameters on the inherited cmd, runs the SQL
 * through docommand, clears the parameters and disconnects. Both classes take the fiscal-year id
 * and the editing user from GlobalVars rather than from their own fields. Chek_AllReady_Updated
 * compares the stamp columns Dt_Up, Tm_Up and ID_tbl_Users_Up, which Insert and Update_LastUp
 * write, against a snapshot taken earlier, so the caller can see whether the row was deleted or
 * changed elsewhere.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ClassLayer.Anbar_Gardany
{
    /// <summary>
    /// Row wrapper for tbl_HV: the public fields carry one row's values into and out of the SQL
    /// commands, and connection handling comes from DataAccessLayer.
    /// </summary>
    public class tbl_HV_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// _ID_tbl_HV is the key that Update, Update_LastUp and Delete match on; Insert does not
        /// send it, so the database has to supply it.
        /// </summary>
        public long _ID_tbl_HV, _N_HV, _ID_Typ_HV, _ID_tbl_Taraf_T_Girande;
        public string _Typ_HV, _Dc_HV, _Dt_HV, _Dt_C_HV, _Tm_C_HV;
        /// <summary>
        /// Insert never reads _ID_tbl_SalMaly; it binds GlobalVars.Global_ID_tbl_SalMaly instead.
        /// </summary>
        public int _ID_tbl_Anbar, _ID_tbl_SalMaly;
        public double _J_Td_HV;
        public long _ID_tbl_Users;
        /// <summary>
        /// The stamp fields default to empty and 0, so a plain Insert stores ID_tbl_Users_Up as 0,
        /// and Chek_AllReady_Updated treats that as a row that was never stamped.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
        /// <summary>
        /// Adds one tbl_HV row from the current field values. Each column in the VALUES list must
        /// have a parameter of the same name bound below before docommand runs.
        /// </summary>
        public void Insert()
        {


            connect();
            string myselect = @"insert into tbl_HV(N_HV,
                                                Typ_HV,ID_Typ_HV,
                                                ID_tbl_Anbar,
                                                ID_tbl_Taraf_T_Girande,
                                                Dc_HV,
                                                Dt_HV, 
                                                Dt_C_HV, 
                                                Tm_C_HV, 
                                                J_Td_HV, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_N_HV,
                                                @_Typ_HV,@_ID_Typ_HV,
                                                @_ID_tbl_Anbar,
                                                @_ID_tbl_Taraf_T_Girande,
                                                @_Dc_HV,
                                                @_Dt_HV, 
                                                @_Dt_C_HV, 
                                                @_Tm_C_HV, 
                                                @_J_Td_HV, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            cmd.Parameters.AddWithValue("_N_HV", System.Data.SqlDbType.BigInt).Value = _N_HV;
            cmd.Parameters.AddWithValue("_Typ_HV", System.Data.SqlDbType.NVarChar).Value = _Typ_HV;
            cmd.Parameters.AddWithValue("_ID_Typ_HV", System.Data.SqlDbType.BigInt).Value = _ID_Typ_HV;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", System.Data.SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tbl_Taraf_T_Girande", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Taraf_T_Girande;
            cmd.Parameters.AddWithValue("_Dc_HV", System.Data.SqlDbType.NVarChar).Value = _Dc_HV;
            cmd.Parameters.AddWithValue("_Dt_HV", System.Data.SqlDbType.NVarChar).Value = _Dt_HV;
            cmd.Parameters.AddWithValue("_Dt_C_HV", System.Data.SqlDbType.NVarChar).Value = _Dt_C_HV;
            cmd.Parameters.AddWithValue("_Tm_C_HV", System.Data.SqlDbType.NVarChar).Value = _Tm_C_HV;
            cmd.Parameters.AddWithValue("_J_Td_HV", System.Data.SqlDbType.Decimal).Value = _J_Td_HV;
            // The fiscal year comes from the global session value, so rows are filed under the
            // year currently selected in the application.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(myselect);
            // Clearing after the run stops these parameters from staying on the shared cmd, where
            // the next command on this object would find duplicate names.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only the editable columns of the row matched by _ID_tbl_HV. N_HV, the creation
        /// date and time, the fiscal year, the creating user and the stamp columns keep their
        /// stored values. If no row has that id, nothing changes and no error is raised here.
        /// </summary>
        public void Update()
        {

            connect();
            string myselect = @"update tbl_HV set  Typ_HV=@_Typ_HV,
                                                ID_Typ_HV=@_ID_Typ_HV,
                                                ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                ID_tbl_Taraf_T_Girande=@_ID_tbl_Taraf_T_Girande,
                                                Dc_HV=@_Dc_HV,
                                                Dt_HV=@_Dt_HV, 
                                                J_Td_HV=@_J_Td_HV
                                                where ID_tbl_HV=@_ID_tbl_HV";


            cmd.Parameters.AddWithValue("_Typ_HV", System.Data.SqlDbType.NVarChar).Value = _Typ_HV;
            cmd.Parameters.AddWithValue("_ID_Typ_HV", System.Data.SqlDbType.BigInt).Value = _ID_Typ_HV;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", System.Data.SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tbl_Taraf_T_Girande", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Taraf_T_Girande;
            cmd.Parameters.AddWithValue("_Dc_HV", System.Data.SqlDbType.NVarChar).Value = _Dc_HV;
            cmd.Parameters.AddWithValue("_Dt_HV", System.Data.SqlDbType.NVarChar).Value = _Dt_HV;
            cmd.Parameters.AddWithValue("_J_Td_HV", System.Data.SqlDbType.Decimal).Value = _J_Td_HV;
            cmd.Parameters.AddWithValue("_ID_tbl_HV", System.Data.SqlDbType.BigInt).Value = _ID_tbl_HV;
            docommand(myselect);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes the edit stamp that Chek_AllReady_Updated later compares. The date and time come
        /// from the fields, which the caller must set first. The user id is read from the first row
        /// of GlobalVars.dtPermissionUser.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string myselect = @"update tbl_HV set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_HV=@_ID_tbl_HV";


            cmd.Parameters.AddWithValue("_ID_tbl_HV", System.Data.SqlDbType.BigInt).Value = _ID_tbl_HV;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // int.Parse throws if dtPermissionUser has no rows or if its ID_tbl_Users value is not
            // an integer. Nothing here catches that exception.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(myselect);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the row by id alone, with no fiscal-year filter, unlike the checks in
        /// Chek_AllReady_Updated.
        /// </summary>
        public void Delete()
        {

            connect();
            string myselect = "delete tbl_HV where ID_tbl_HV=@_ID_tbl_HV";

            cmd.Parameters.AddWithValue("_ID_tbl_HV", System.Data.SqlDbType.BigInt).Value = _ID_tbl_HV;
            docommand(myselect);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the given SQL text as-is through dataselect and returns the resulting table. The
        /// query is not parameterized, so any values must already be inside the text.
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
        /// Returns true when the tbl_HV row still exists in the current fiscal year and its edit
        /// stamp matches the one in dt_Old. dt_Old must hold a first row with the columns
        /// ID_tbl_Users_Up, Dt_Up and Tm_Up. Every false result shows a warning box before
        /// returning.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_HV1)
        {

            try
            {
                ShamsiDate shmsidate = new ShamsiDate();
                DataTable dt = new DataTable();
                // The fiscal-year filter means a row filed under another year counts as missing
                // here, even if it still exists.
                dt = select("select ID_tbl_HV from tbl_HV where ID_tbl_HV=" + ID_tbl_HV1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // No matching row means the record has gone, so a warning is shown and false is
                // returned.
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حواله انبار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The stamp is read again in a second query. If the row is deleted between the two
                // queries, Rows[0] throws and the catch block returns false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_HV where ID_tbl_HV=" + ID_tbl_HV1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A row that was never stamped, where the user id is empty from NULL or 0 from the
                // Insert default, passes without looking at dt_Old at all. For example, a stored 0
                // returns true even if dt_Old holds 7.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;

                // The user ids are compared as strings. A stored 5 against a snapshot 5 moves on
                // to the date check, while 5 against 7 warns and returns false.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "حواله انبار توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }


                // The date comparison uses ShamsiDate's helper rather than string equality, and a
                // false result from that helper counts as a change.
                if (!shmsidate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حواله انبار توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }


                // The time is checked last, so a save at a different time on the same day by the
                // same user is still caught.
                if (!shmsidate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حواله انبار توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is shown as its message and turned into false, including an empty
                // dt_Old, where Rows[0] is out of range.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }






    /// <summary>
    /// Row wrapper for tbl_Rsd with the same pattern as tbl_HV_Class. It adds the
    /// _ID_tbl_Khod_Hml_Konande column and uses _ID_tbl_Taraf_T_Dahande where the other table has
    /// _ID_tbl_Taraf_T_Girande.
    /// </summary>
    public class tbl_Rsd_Class : DataLayer.DataAccessLayer
    {
        public long _ID_tbl_Rsd, _N_Rsd, _ID_Typ_Rsd, _ID_tbl_Taraf_T_Dahande, _ID_tbl_Khod_Hml_Konande;
        public string _Typ_Rsd, _Dc_Rsd, _Dt_Rsd, _Dt_C_Rsd, _Tm_C_Rsd;
        /// <summary>
        /// As in the other class, Insert binds the global fiscal year and leaves _ID_tbl_SalMaly
        /// unread.
        /// </summary>
        public int _ID_tbl_Anbar, _ID_tbl_SalMaly;
        public double _J_Td_Rsd;
        public long _ID_tbl_Users;
        /// <summary>
        /// The empty and 0 defaults are what Chek_AllReady_Updated reads as never stamped.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
        /// <summary>
        /// Inserts one tbl_Rsd row. Its sixteen columns must line up one for one with the sixteen
        /// parameters bound below.
        /// </summary>
        public void Insert()
        {


            connect();
            string myselect = @"insert into tbl_Rsd(N_Rsd,
                                                Typ_Rsd,
                                                ID_Typ_Rsd,
                                                ID_tbl_Anbar,
                                                ID_tbl_Taraf_T_Dahande,
                                                ID_tbl_Khod_Hml_Konande,
                                                Dc_Rsd,
                                                Dt_Rsd, 
                                                Dt_C_Rsd, 
                                                Tm_C_Rsd, 
                                                J_Td_Rsd, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_N_Rsd,
                                                @_Typ_Rsd,
                                                @_ID_Typ_Rsd,
                                                @_ID_tbl_Anbar,
                                                @_ID_tbl_Taraf_T_Dahande,
                                                @_ID_tbl_Khod_Hml_Konande,
                                                @_Dc_Rsd,
                                                @_Dt_Rsd, 
                                                @_Dt_C_Rsd, 
                                                @_Tm_C_Rsd, 
                                                @_J_Td_Rsd, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            cmd.Parameters.AddWithValue("_N_Rsd", System.Data.SqlDbType.BigInt).Value = _N_Rsd;
            cmd.Parameters.AddWithValue("_Typ_Rsd", System.Data.SqlDbType.NVarChar).Value = _Typ_Rsd;
            cmd.Parameters.AddWithValue("_ID_Typ_Rsd", System.Data.SqlDbType.BigInt).Value = _ID_Typ_Rsd;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", System.Data.SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tbl_Taraf_T_Dahande", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Taraf_T_Dahande;
            cmd.Parameters.AddWithValue("_ID_tbl_Khod_Hml_Konande", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Khod_Hml_Konande;
            cmd.Parameters.AddWithValue("_Dc_Rsd", System.Data.SqlDbType.NVarChar).Value = _Dc_Rsd;
            cmd.Parameters.AddWithValue("_Dt_Rsd", System.Data.SqlDbType.NVarChar).Value = _Dt_Rsd;
            cmd.Parameters.AddWithValue("_Dt_C_Rsd", System.Data.SqlDbType.NVarChar).Value = _Dt_C_Rsd;
            cmd.Parameters.AddWithValue("_Tm_C_Rsd", System.Data.SqlDbType.NVarChar).Value = _Tm_C_Rsd;
            cmd.Parameters.AddWithValue("_J_Td_Rsd", System.Data.SqlDbType.Decimal).Value = _J_Td_Rsd;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(myselect);
            // Clears the shared cmd's parameters so the next command on this object starts without
            // them.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Unlike the tbl_HV update, this one does not change Typ_Rsd, so the type text stays as
        /// inserted while ID_Typ_Rsd can change. If no row has the id, nothing changes.
        /// </summary>
        public void Update()
        {

            connect();
            string myselect = @"update tbl_Rsd set ID_Typ_Rsd=@_ID_Typ_Rsd,
                                                ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                ID_tbl_Taraf_T_Dahande=@_ID_tbl_Taraf_T_Dahande,
                                                ID_tbl_Khod_Hml_Konande=@_ID_tbl_Khod_Hml_Konande,
                                                Dc_Rsd=@_Dc_Rsd,
                                                Dt_Rsd=@_Dt_Rsd, 
                                                J_Td_Rsd=@_J_Td_Rsd
                                                where ID_tbl_Rsd=@_ID_tbl_Rsd";


            cmd.Parameters.AddWithValue("_ID_tbl_Rsd", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Rsd;
            cmd.Parameters.AddWithValue("_ID_Typ_Rsd", System.Data.SqlDbType.BigInt).Value = _ID_Typ_Rsd;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", System.Data.SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tbl_Taraf_T_Dahande", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Taraf_T_Dahande;
            cmd.Parameters.AddWithValue("_ID_tbl_Khod_Hml_Konande", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Khod_Hml_Konande;
            cmd.Parameters.AddWithValue("_Dc_Rsd", System.Data.SqlDbType.NVarChar).Value = _Dc_Rsd;
            cmd.Parameters.AddWithValue("_Dt_Rsd", System.Data.SqlDbType.NVarChar).Value = _Dt_Rsd;
            cmd.Parameters.AddWithValue("_J_Td_Rsd", System.Data.SqlDbType.Decimal).Value = _J_Td_Rsd;
            docommand(myselect);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Sets the tbl_Rsd edit stamp from _Dt_Up and _Tm_Up and takes the user id from the first
        /// permission row. An empty table or a non-numeric id throws here.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string myselect = @"update tbl_Rsd set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Rsd=@_ID_tbl_Rsd";


            cmd.Parameters.AddWithValue("_ID_tbl_Rsd", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Rsd;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(myselect);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Deletes by key only, whatever fiscal year the row belongs to.
        /// </summary>
        public void Delete()
        {

            connect();
            string myselect = "delete tbl_Rsd where ID_tbl_Rsd=@_ID_tbl_Rsd";

            cmd.Parameters.AddWithValue("_ID_tbl_Rsd", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Rsd;
            docommand(myselect);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Returns the table built from the raw query text, with no parameters bound.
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
        /// Checks the same way as the tbl_HV version, against tbl_Rsd. True means the row exists in
        /// the current fiscal year and is either unstamped or stamped with the same user, date and
        /// time as dt_Old.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Rsd1)
        {

            try
            {
                ShamsiDate shmsidate = new ShamsiDate();
                DataTable dt = new DataTable();
                // A missing row, or one filed under another year, produces the deleted warning and
                // false.
                dt = select("select ID_tbl_Rsd from tbl_Rsd where ID_tbl_Rsd=" + ID_tbl_Rsd1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".رسید انبار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Reads the stamp again. If the row vanishes in between, the exception path
                // returns false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Rsd where ID_tbl_Rsd=" + ID_tbl_Rsd1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A stored empty or 0 user id means no edit has been stamped yet, so the check
                // passes.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;

                // The user ids must match as text. For example, a snapshot 3 against a stored 4
                // fails here.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "رسید انبار توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }


                // The date equality is delegated to ShamsiDate, and false from it counts as a
                // later edit.
                if (!shmsidate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".رسید انبار توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }


                // A matching date with a different time still reports the row as edited.
                if (!shmsidate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".رسید انبار توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions, such as an empty dt_Old or a failed query, become a message box and
                // false.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }


}
