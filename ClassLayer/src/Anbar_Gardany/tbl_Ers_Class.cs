/*
 * Reads and writes tbl_Ers rows for the current fiscal year held in
 * GlobalVars.Global_ID_tbl_SalMaly. The _Taransaction methods bind the public fields onto the
 * inherited cmd1, run the statement through docommand1 and report the outcome as a bool. They
 * never call connect or disconnect, so the caller must prepare whatever cmd1 runs against and
 * close it afterwards, while select opens and closes its own connection around cmd. Edits are
 * tracked in Dt_Up, Tm_Up and ID_tbl_Users_Up: Update_LastUp_Taransaction stamps them, and
 * Chek_AllReady_Updated compares them with a copy the caller read earlier to catch a row changed
 * or removed by another form.
 */
using DataLayer;
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ClassLayer.Anbar_Gardany
{
    public class tbl_Ers_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Key used by the update, stamp and delete statements; Insert_Taransaction does not set
        /// it.
        /// </summary>
        public long _ID_tbl_Ers;
        public long _Number_Ers;
        public int _ID_tbl_Khod;
        public long _ID_tbl_Taraf_Fers;
        public long _ID_tbl_Taraf_Gir;
        public string _Dt_Ers;
        public string _Tm_Ers;
        public string _J_Vz_Ers;
        public string _J_Haj_Ers;
        public string _Dc_Ers;
        public string _Dt_Dryft;
        public string _Tm_Dryft;

        /// <summary>
        /// Not read by any method here; Insert_Taransaction takes the fiscal year from GlobalVars
        /// instead.
        /// </summary>
        public int _ID_tbl_SalMaly;
        public long _ID_tbl_Users;
        /// <summary>
        /// Runs the given SQL text on its own connection, so it works without any cmd1 setup;
        /// Chek_AllReady_Updated relies on it for both of its reads.
        /// </summary>
        public System.Data.DataTable select(string query)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            DataLayer.DataAccessLayer.connect();
            dt = base.dataselect(query);
            cmd.Parameters.Clear();
            base.disconnect();
            return dt;
        }
        /// <summary>
        /// Returns true only when row ID_tbl_Ers1 still exists in the current fiscal year and its
        /// edit stamp matches the first row of dt_Old, which must hold Dt_Up, Tm_Up and
        /// ID_tbl_Users_Up as read earlier.
        /// </summary>
        public bool Chek_AllReady_Updated(System.Data.DataTable dt_Old,long ID_tbl_Ers1)
        {
            try
            {
                ClassLayer.ShamsiDate dateClass = new ClassLayer.ShamsiDate();
                System.Data.DataTable dt = new System.Data.DataTable();
                // The IDs are concatenated as numbers into the SQL text. No row means the record
                // is gone from this fiscal year, so a message box is shown and false is returned.
                dt = select("select ID_tbl_Ers from tbl_Ers where ID_tbl_Ers=" + ID_tbl_Ers1.ToString() + " and ID_tbl_SalMaly="+ GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فرم ارسال توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                // Rereads the stamp columns. If the row vanished between the two queries, Rows[0]
                // throws and the catch returns false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Ers where ID_tbl_Ers=" + ID_tbl_Ers1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // An empty or 0 editor means the row carries no stamp, which is what
                // Insert_Taransaction writes by default. In that case nothing is compared, dt_Old
                // is never read, and the check passes.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true; 
                // The editor is compared first, then the date, then the time, and the first
                // mismatch ends the check. For example, stored editor 7 against 5 in dt_Old
                // returns false before any date is looked at.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "فرم ارسال توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
              
                // Whether two stamps count as equal is decided by ShamsiDate's
                // Check_Date_IS_Equal_Or_No here and Check_Time below, not by plain string
                // comparison.
                if (!dateClass.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فرم ارسال توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!dateClass.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فرم ارسال توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including an empty dt_Old or a row deleted between the two reads,
                // is shown with its message and treated as a failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0,ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }

        //اینسرت کردن
        public bool Insert_Taransaction()
        {
            try
            {

                // The edit stamp columns are written from _Dt_Up, _Tm_Up and _ID_tbl_Users_Up as
                // well, so a new row starts with whatever stamp the caller set, by default empty
                // text and 0.
                string query = @"insert into tbl_Ers(Number_Ers,
                                                ID_tbl_Khod,
                                                ID_tbl_Taraf_Fers, 
                                                ID_tbl_Taraf_Gir, 
                                                Dt_Ers, 
                                                Tm_Ers, 
                                                J_Vz_Ers, 
                                                J_Haj_Ers, 
                                                Dc_Ers, 
                                                Dt_Dryft, 
                                                Tm_Dryft,
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up) 
                                                values(@_Number_Ers,
                                                @_ID_tbl_Khod,
                                                @_ID_tbl_Taraf_Fers, 
                                                @_ID_tbl_Taraf_Gir, 
                                                @_Dt_Ers, 
                                                @_Tm_Ers, 
                                                @_J_Vz_Ers, 
                                                @_J_Haj_Ers, 
                                                @_Dc_Ers, 
                                                @_Dt_Dryft, 
                                                @_Tm_Dryft,
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_Number_Ers", System.Data.SqlDbType.BigInt).Value = _Number_Ers;
                cmd1.Parameters.AddWithValue("_ID_tbl_Khod", System.Data.SqlDbType.Int).Value = _ID_tbl_Khod;
                cmd1.Parameters.AddWithValue("_ID_tbl_Taraf_Fers", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Taraf_Fers;
                cmd1.Parameters.AddWithValue("_ID_tbl_Taraf_Gir", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Taraf_Gir;
                cmd1.Parameters.AddWithValue("_Dt_Ers", System.Data.SqlDbType.NVarChar).Value = _Dt_Ers;
                cmd1.Parameters.AddWithValue("_Tm_Ers", System.Data.SqlDbType.NVarChar).Value = _Tm_Ers;
                cmd1.Parameters.AddWithValue("_J_Vz_Ers", System.Data.SqlDbType.NVarChar).Value = _J_Vz_Ers;
                cmd1.Parameters.AddWithValue("_J_Haj_Ers", System.Data.SqlDbType.NVarChar).Value = _J_Haj_Ers;
                cmd1.Parameters.AddWithValue("_Dc_Ers", System.Data.SqlDbType.NVarChar).Value = _Dc_Ers;
                cmd1.Parameters.AddWithValue("_Dt_Dryft", System.Data.SqlDbType.NVarChar).Value = _Dt_Dryft;
                cmd1.Parameters.AddWithValue("_Tm_Dryft", System.Data.SqlDbType.NVarChar).Value = _Tm_Dryft;
                // The fiscal year comes from GlobalVars rather than from the _ID_tbl_SalMaly
                // field.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // docommand1's result decides the return value, and parameters are cleared on both
                // paths so cmd1 is empty for the next statement run on it.
                if (base.docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {

                // The exception is swallowed and reported only as false, so the caller gets no
                // message or detail.
                return false;
            }
        }
        //آبدیت کردن
        public bool Update_Taransaction()
        {
            try
            {

                // Leaves Number_Ers, the fiscal year, the creating user and the edit stamp
                // untouched; Update_LastUp_Taransaction is the method that refreshes the stamp.
                string query = @"update tbl_Ers set ID_tbl_Khod=@_ID_tbl_Khod,
                                                ID_tbl_Taraf_Fers=@_ID_tbl_Taraf_Fers, 
                                                ID_tbl_Taraf_Gir=@_ID_tbl_Taraf_Gir, 
                                                Dt_Ers=@_Dt_Ers, 
                                                Tm_Ers=@_Tm_Ers, 
                                                J_Vz_Ers=@_J_Vz_Ers, 
                                                J_Haj_Ers=@_J_Haj_Ers, 
                                                Dc_Ers=@_Dc_Ers, 
                                                Dt_Dryft=@_Dt_Dryft, 
                                                Tm_Dryft=@_Tm_Dryft
                                                where ID_tbl_Ers=@_ID_tbl_Ers";


                cmd1.Parameters.AddWithValue("_ID_tbl_Ers", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Ers;
                cmd1.Parameters.AddWithValue("_ID_tbl_Khod", System.Data.SqlDbType.Int).Value = _ID_tbl_Khod;
                cmd1.Parameters.AddWithValue("_ID_tbl_Taraf_Fers", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Taraf_Fers;
                cmd1.Parameters.AddWithValue("_ID_tbl_Taraf_Gir", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Taraf_Gir;
                cmd1.Parameters.AddWithValue("_Dt_Ers", System.Data.SqlDbType.NVarChar).Value = _Dt_Ers;
                cmd1.Parameters.AddWithValue("_Tm_Ers", System.Data.SqlDbType.NVarChar).Value = _Tm_Ers;
                cmd1.Parameters.AddWithValue("_J_Vz_Ers", System.Data.SqlDbType.NVarChar).Value = _J_Vz_Ers;
                cmd1.Parameters.AddWithValue("_J_Haj_Ers", System.Data.SqlDbType.NVarChar).Value = _J_Haj_Ers;
                cmd1.Parameters.AddWithValue("_Dc_Ers", System.Data.SqlDbType.NVarChar).Value = _Dc_Ers;
                cmd1.Parameters.AddWithValue("_Dt_Dryft", System.Data.SqlDbType.NVarChar).Value = _Dt_Dryft;
                cmd1.Parameters.AddWithValue("_Tm_Dryft", System.Data.SqlDbType.NVarChar).Value = _Tm_Dryft;
                if (base.docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
         /// <summary>
         /// These defaults feed Insert_Taransaction. _ID_tbl_Users_Up is not read by
         /// Update_LastUp_Taransaction, which takes the editor from the permission table instead.
         /// </summary>
         public string _Dt_Up = "";
         public string _Tm_Up = "";
         public int _ID_tbl_Users_Up = 0;
        //آپدیت کردن ویرایش بعدی
        public bool Update_LastUp_Taransaction()
        {
            try
            {

                // Dt_Up and Tm_Up come from the fields, so set them before calling;
                // Chek_AllReady_Updated later compares these three columns.
                string query = @"update tbl_Ers set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Ers=@_ID_tbl_Ers";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ers", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Ers;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                // The editor is parsed from the first row of GlobalVars.dtPermissionUser. An empty
                // table or a non-numeric value throws, and the method returns false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (base.docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {

                return false;
            }
        }
        //حذف کردن
        public bool Delete_Taransaction()
        {
            try
            {

                // Deletes by ID_tbl_Ers alone, with no fiscal year filter.
                string query = @"delete tbl_Ers where ID_tbl_Ers=@_ID_tbl_Ers";
                cmd1.Parameters.AddWithValue("_ID_tbl_Ers", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Ers;
                if (base.docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {

                return false;
            }
        }
        //سلکت کردن تراکنشی
        //سلکت تراکنشی
        public System.Data.DataTable select_Taransaction(string query)
        {
            // Runs SQL built by the caller through dataselect1 on cmd1 without connecting or
            // disconnecting, so it reads within the same setup as the other _Taransaction methods.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = base.dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }

    }

}
