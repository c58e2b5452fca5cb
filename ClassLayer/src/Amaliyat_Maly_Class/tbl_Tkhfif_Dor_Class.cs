/*
 * Maps one row of tbl_Tkhfif_Dor onto public fields and writes it through the inherited
 * DataAccessLayer helpers. Callers fill the fields first, then call one method. There are two
 * families of methods. The plain ones open a connection, run on cmd, clear its parameters and
 * disconnect. The _Taransaction ones run on cmd1 through docommand1 or dataselect1, open and close
 * nothing, and report success only as a bool. Chek_AllReady_Updated compares the last-update stamp
 * a caller read earlier with the stamp now stored, so a save can be refused when the row was
 * deleted or stamped differently in the meantime.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using FarsiMessageBox;
using System.Windows.Forms;
using ClassLayer;
namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Both the plain methods and the _Taransaction methods share the inherited cmd and cmd1
    /// objects. Each call must leave their parameter collections empty, because the next call adds
    /// the same parameter names again.
    /// </summary>
    public class tbl_Tkhfif_Dor_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key. Update, Update_LastUp, Delete and their _Taransaction forms use it in their
        /// where clauses. Insert never reads it, so it does not hold the new row's key after an
        /// insert.
        /// </summary>
        public long _ID_tbl_Tkhfif_Dor;
        /// <summary>
        /// A value of 0 means "none": every insert and update writes SQL NULL instead of 0.
        /// </summary>
        public int _ID_tbl_G_Tee;
        public bool _chkKhadamat;
        public string _Title_Tkhfif_Dor;
        public string _Frm_Dt_Tkhfif_Dor;
        public string _End_Dt_Tkhfif_Dor;
        public string _Typ_Tkhfif_Dor;
        /// <summary>
        /// Held as a double but bound to a parameter announced as Decimal.
        /// </summary>
        public double _Mgdar_Tkhfif_Dor;
        public bool _St_Tkhfif_Dor;
        public string _Dt_C_Tkhfif_Dor;
        public string _Tm_C_Tkhfif_Dor;
        public int _ID_tbl_Users;
        /// <summary>
        /// The update stamp defaults to an empty date, empty time and user 0. An Insert that leaves
        /// these unset stores a row that Chek_AllReady_Updated treats as never stamped.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Only the two insert methods read this field. Both Update_LastUp variants take the user
        /// id from GlobalVars instead.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;

        /// <summary>
        /// Inserts one new row from the current field values on the shared cmd, inside its own
        /// connect/disconnect pair.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Tkhfif_Dor(ID_tbl_G_Tee,chkKhadamat,
                                                Title_Tkhfif_Dor,
                                                Frm_Dt_Tkhfif_Dor,
                                                End_Dt_Tkhfif_Dor,
                                                Typ_Tkhfif_Dor,
                                                Mgdar_Tkhfif_Dor,
                                                St_Tkhfif_Dor,
                                                Dt_C_Tkhfif_Dor,
                                                Tm_C_Tkhfif_Dor,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_ID_tbl_G_Tee,@_chkKhadamat,
                                                @_Title_Tkhfif_Dor,
                                                @_Frm_Dt_Tkhfif_Dor,
                                                @_End_Dt_Tkhfif_Dor,
                                                @_Typ_Tkhfif_Dor,
                                                @_Mgdar_Tkhfif_Dor,
                                                @_St_Tkhfif_Dor,
                                                @_Dt_C_Tkhfif_Dor,
                                                @_Tm_C_Tkhfif_Dor,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            // Sends SQL NULL when the field is 0, so a row with no group stores NULL rather than
            // 0.
            if (this._ID_tbl_G_Tee==0)
                cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlInt32.Null);
            else
                cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = this._ID_tbl_G_Tee;

            cmd.Parameters.AddWithValue("_chkKhadamat", SqlDbType.Bit).Value = this._chkKhadamat;
            cmd.Parameters.AddWithValue("_Title_Tkhfif_Dor", SqlDbType.BigInt).Value = this._Title_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_Frm_Dt_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._Frm_Dt_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_End_Dt_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._End_Dt_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_Typ_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._Typ_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_Mgdar_Tkhfif_Dor", SqlDbType.Decimal).Value = this._Mgdar_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_St_Tkhfif_Dor", SqlDbType.Bit).Value = this._St_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_Dt_C_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._Dt_C_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_Tm_C_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._Tm_C_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = this._ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = this._Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = this._Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = this._ID_tbl_Users_Up;
            docommand(query);
            // Clears the parameters before disconnecting, so the next method that reuses cmd does
            // not carry stale values or duplicate names.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Overwrites only the descriptive columns of the row whose key is _ID_tbl_Tkhfif_Dor. It
        /// leaves the creation columns and the Dt_Up/Tm_Up/ID_tbl_Users_Up stamp alone, which
        /// Update_LastUp writes separately.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Tkhfif_Dor set ID_tbl_G_Tee=@_ID_tbl_G_Tee,
                                                chkKhadamat=@_chkKhadamat,
                                                Title_Tkhfif_Dor=@_Title_Tkhfif_Dor,
                                                Frm_Dt_Tkhfif_Dor=@_Frm_Dt_Tkhfif_Dor,
                                                End_Dt_Tkhfif_Dor=@_End_Dt_Tkhfif_Dor,
                                                Typ_Tkhfif_Dor=@_Typ_Tkhfif_Dor,
                                                Mgdar_Tkhfif_Dor=@_Mgdar_Tkhfif_Dor,
                                                St_Tkhfif_Dor=@_St_Tkhfif_Dor
                                                where ID_tbl_Tkhfif_Dor=@_ID_tbl_Tkhfif_Dor";
            // Uses the same rule as Insert: a group id of 0 is stored as NULL.
            if (this._ID_tbl_G_Tee == 0)
                cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlInt32.Null);
            else
                cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = this._ID_tbl_G_Tee;
            cmd.Parameters.AddWithValue("_chkKhadamat", SqlDbType.Bit).Value = this._chkKhadamat;
            cmd.Parameters.AddWithValue("_Title_Tkhfif_Dor", SqlDbType.BigInt).Value = this._Title_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_Frm_Dt_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._Frm_Dt_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_End_Dt_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._End_Dt_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_Typ_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._Typ_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_Mgdar_Tkhfif_Dor", SqlDbType.Decimal).Value = this._Mgdar_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_St_Tkhfif_Dor", SqlDbType.Bit).Value = this._St_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = this._ID_tbl_Users;
            cmd.Parameters.AddWithValue("_ID_tbl_Tkhfif_Dor", SqlDbType.BigInt).Value = this._ID_tbl_Tkhfif_Dor;
            docommand(query);
            // Clears the parameters so the next use of cmd starts from an empty collection.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Stamps the row with the date and time held in _Dt_Up and _Tm_Up. This is the stamp
        /// Chek_AllReady_Updated later compares against a copy read earlier.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string query = @"update tbl_Tkhfif_Dor set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Tkhfif_Dor=@_ID_tbl_Tkhfif_Dor";
            cmd.Parameters.AddWithValue("_ID_tbl_Tkhfif_Dor", SqlDbType.BigInt).Value = this._ID_tbl_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = this._Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = this._Tm_Up;
            // The user id comes from the first row of GlobalVars.dtPermissionUser, not from
            // _ID_tbl_Users_Up. int.Parse throws if that table has no rows or the value is not an
            // integer.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row whose key is _ID_tbl_Tkhfif_Dor. A key that matches nothing deletes
        /// nothing.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_Tkhfif_Dor where ID_tbl_Tkhfif_Dor=@_ID_tbl_Tkhfif_Dor";
            cmd.Parameters.AddWithValue("_ID_tbl_Tkhfif_Dor", SqlDbType.BigInt).Value = this._ID_tbl_Tkhfif_Dor;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs caller-built SQL text as given through dataselect on a fresh connection and returns
        /// the result table. Any values must already be part of the query string.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Clears the parameters in case a caller added any to cmd before calling.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        /// <summary>
        /// Returns true when it is fine to save. dt_Old must be a table read earlier whose first
        /// row has Dt_Up, Tm_Up and ID_tbl_Users_Up columns. Each refusal shows a right-aligned
        /// message box before returning false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Tkhfif_Dor1)
        {
            try
            {
                ShamsiDate shamsiDate = new ShamsiDate();
                DataTable dt_new = new DataTable();
                // First checks that the row still exists. An empty result means another form
                // deleted it, and the method returns false.
                dt_new = select("select ID_tbl_Tkhfif_Dor from tbl_Tkhfif_Dor where ID_tbl_Tkhfif_Dor=" + ID_tbl_Tkhfif_Dor1.ToString());
                if (dt_new.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".تخفیف دوره ای توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;
                }
                // Reads the current stamp. Row 0 is safe to index here because the existence check
                // just above passed.
                dt_new = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Tkhfif_Dor where ID_tbl_Tkhfif_Dor=" + ID_tbl_Tkhfif_Dor1.ToString());
                // A stored user of "" (NULL) or "0" means the row has never been stamped, so there
                // is nothing to compare and the save is allowed.
                if (dt_new.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_new.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // User ids are compared as strings. For example, an old stamp by user 7 against a
                // current stamp by user 9 returns false with the "edited by another form" message.
                if (dt_new.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, ".تخفیف دوره ای توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;

                }
                // When the users match, the dates must also match according to
                // ShamsiDate.Check_Date_IS_Equal_Or_No. A false result counts as an edit by
                // someone else.
                if (!shamsiDate.Check_Date_IS_Equal_Or_No(dt_new.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".تخفیف دوره ای توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;

                }
                // When users and dates both match, the times must also match according to
                // ShamsiDate.Check_Time. The method returns true only when user, date and time all
                // agree.
                if (!shamsiDate.Check_Time(dt_new.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".تخفیف دوره ای توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a dt_Old table with no rows or a missing column, shows the
                // exception text and returns false, so a failed check blocks the save.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                return false;
            }
        }

        /// <summary>
        /// Works like Insert but on cmd1 through docommand1. It returns docommand1's result instead
        /// of disconnecting, and it opens nothing, so cmd1 must already be usable when this is
        /// called.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Tkhfif_Dor(ID_tbl_G_Tee,chkKhadamat,
                                                Title_Tkhfif_Dor,
                                                Frm_Dt_Tkhfif_Dor,
                                                End_Dt_Tkhfif_Dor,
                                                Typ_Tkhfif_Dor,
                                                Mgdar_Tkhfif_Dor,
                                                St_Tkhfif_Dor,
                                                Dt_C_Tkhfif_Dor,
                                                Tm_C_Tkhfif_Dor,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_ID_tbl_G_Tee,@_chkKhadamat,
                                                @_Title_Tkhfif_Dor,
                                                @_Frm_Dt_Tkhfif_Dor,
                                                @_End_Dt_Tkhfif_Dor,
                                                @_Typ_Tkhfif_Dor,
                                                @_Mgdar_Tkhfif_Dor,
                                                @_St_Tkhfif_Dor,
                                                @_Dt_C_Tkhfif_Dor,
                                                @_Tm_C_Tkhfif_Dor,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                // Same NULL-for-zero rule as Insert, so both insert paths store identical rows for
                // identical fields.
                if (this._ID_tbl_G_Tee == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlInt32.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = this._ID_tbl_G_Tee;
                cmd1.Parameters.AddWithValue("_chkKhadamat", SqlDbType.Bit).Value = this._chkKhadamat;
                cmd1.Parameters.AddWithValue("_Title_Tkhfif_Dor", SqlDbType.BigInt).Value = this._Title_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_Frm_Dt_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._Frm_Dt_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_End_Dt_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._End_Dt_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_Typ_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._Typ_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_Mgdar_Tkhfif_Dor", SqlDbType.Decimal).Value = this._Mgdar_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_St_Tkhfif_Dor", SqlDbType.Bit).Value = this._St_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_Dt_C_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._Dt_C_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_Tm_C_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._Tm_C_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = this._ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = this._Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = this._Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = this._ID_tbl_Users_Up;
                // The parameters are cleared on both the true and false outcome, so cmd1 is empty
                // for the next _Taransaction call.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {
                
                // An exception shows no message. The caller sees only false and must decide
                // whether to undo earlier steps.
                return false;
            }

        }

        /// <summary>
        /// Works like Update but on cmd1. It returns docommand1's result and neither opens nor
        /// closes a connection.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Tkhfif_Dor set ID_tbl_G_Tee=@_ID_tbl_G_Tee,
                                                chkKhadamat=@_chkKhadamat,
                                                Title_Tkhfif_Dor=@_Title_Tkhfif_Dor,
                                                Frm_Dt_Tkhfif_Dor=@_Frm_Dt_Tkhfif_Dor,
                                                End_Dt_Tkhfif_Dor=@_End_Dt_Tkhfif_Dor,
                                                Typ_Tkhfif_Dor=@_Typ_Tkhfif_Dor,
                                                Mgdar_Tkhfif_Dor=@_Mgdar_Tkhfif_Dor,
                                                St_Tkhfif_Dor=@_St_Tkhfif_Dor
                                                where ID_tbl_Tkhfif_Dor=@_ID_tbl_Tkhfif_Dor";
                // Same NULL-for-zero rule for the group id.
                if (this._ID_tbl_G_Tee == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlInt32.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = this._ID_tbl_G_Tee;
                cmd1.Parameters.AddWithValue("_chkKhadamat", SqlDbType.Bit).Value = this._chkKhadamat;
                cmd1.Parameters.AddWithValue("_Title_Tkhfif_Dor", SqlDbType.BigInt).Value = this._Title_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_Frm_Dt_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._Frm_Dt_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_End_Dt_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._End_Dt_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_Typ_Tkhfif_Dor", SqlDbType.NVarChar).Value = this._Typ_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_Mgdar_Tkhfif_Dor", SqlDbType.Decimal).Value = this._Mgdar_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_St_Tkhfif_Dor", SqlDbType.Bit).Value = this._St_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = this._ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_ID_tbl_Tkhfif_Dor", SqlDbType.BigInt).Value = this._ID_tbl_Tkhfif_Dor;
                // True or false comes straight from docommand1, and the parameters are cleared on
                // either outcome.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {
                
                // Any exception is reported to the caller only as false, with no message.
                return false;
            }
        }

        /// <summary>
        /// Works like Update_LastUp but on cmd1. Like that method, it takes the stamping user from
        /// GlobalVars.dtPermissionUser rather than from the field.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string query = @"update tbl_Tkhfif_Dor set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Tkhfif_Dor=@_ID_tbl_Tkhfif_Dor";
                cmd1.Parameters.AddWithValue("_ID_tbl_Tkhfif_Dor", SqlDbType.BigInt).Value = this._ID_tbl_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = this._Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = this._Tm_Up;
                // An empty permission table or a non-integer id throws here. The catch below turns
                // that into false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // True or false comes straight from docommand1, and the parameters are cleared on
                // either outcome.
                if (docommand1(query))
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
        /// Works like Delete but on cmd1, returning docommand1's result.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Tkhfif_Dor where ID_tbl_Tkhfif_Dor=@_ID_tbl_Tkhfif_Dor";
                cmd1.Parameters.AddWithValue("_ID_tbl_Tkhfif_Dor", SqlDbType.BigInt).Value = this._ID_tbl_Tkhfif_Dor;
                // True or false comes straight from docommand1, and the parameters are cleared on
                // either outcome.
                if (docommand1(query))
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
        /// Works like select but runs the query text through dataselect1 on cmd1 without connecting
        /// or disconnecting. This lets a read happen between the other _Taransaction calls.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            // Clears any parameters a caller added to cmd1, so the next _Taransaction command
            // starts empty.
            cmd1.Parameters.Clear();
            return dt;
        }

    }
}
