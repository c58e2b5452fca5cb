/*
 * Maps one row of table tbl_DS_Tld to public fields and reads and writes it through the inherited
 * DataAccessLayer helpers. Callers fill the fields and then call a method. That method binds the
 * fields as SQL parameters and runs an insert, an update of some columns, or a delete keyed on
 * _ID_tbl_DS_Tld. Each plain method calls connect, runs its statement through the shared cmd,
 * clears the parameters and calls disconnect. Each _Taransaction twin builds the same SQL on cmd1,
 * runs it with docommand1 or dataselect1, and never calls connect or disconnect; the write twins
 * turn any exception into a false result. Chek_AllReady_Updated compares a saved copy of the row's
 * last-update stamp with the stored one before an edit goes ahead.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace ClassLayer.Tolid
{
    /// <summary>
    /// Values travel between caller and SQL through public fields, not properties. Each method
    /// reads only the fields its own statement names, so a caller must set those before the call.
    /// Defaults of 0, false and empty string are sent as they are, except _ID_tbl_Kala_Product,
    /// where 0 is sent as NULL.
    /// </summary>
    public class tbl_DS_Tld_Class : DataLayer.DataAccessLayer
    {

        /// <summary>
        /// Key of the row; every update and delete matches on it in its where clause. No insert
        /// sends it or reads it back, so after an insert it keeps whatever value it had before.
        /// </summary>
        public long _ID_tbl_DS_Tld=0;
        public long _ID_tbl_BS_Tld=0;
        /// <summary>
        /// Written by the insert methods and by the Update_Number methods only; neither full update
        /// touches the stored number.
        /// </summary>
        public long _Number_DS_Tld=0;
        public bool _rdo1 = false;
        public bool _rdo2 = false;
        /// <summary>
        /// Zero means no product here: every insert and full update binds SqlInt64.Null instead of
        /// 0. For example, 0 stores NULL while 42 stores 42.
        /// </summary>
        public long _ID_tbl_Kala_Product = 0;
        /// <summary>
        /// Unlike _ID_tbl_Kala_Product, a 0 here is bound as the number 0 and not as NULL.
        /// </summary>
        public long _ID_tbl_Anbar_Product = 0;
        public double _Tedad_DS_Tld = 0;
        /// <summary>
        /// Sent on insert and afterwards changed only through the Update_ID_tbl_S1 methods; neither
        /// full update writes this column.
        /// </summary>
        public long _ID_tbl_S1 = 0;
        public long _ID_tbl_TarafHesab = 0;
        public double _Mbg_Dstm1 = 0;
        public double _Mbg_Dstm = 0;
        /// <summary>
        /// This field, _Dc_DS_Tld, _Dt_C_DS_Tld and _Tm_C_DS_Tld have no initializer, so they stay
        /// null until a caller sets them.
        /// </summary>
        public string _Dt_DS_Tld;
        public string _Dc_DS_Tld;
        public bool _Haz_Shekan = false;
        /// <summary>
        /// _Dt_C_DS_Tld and _Tm_C_DS_Tld are sent only by the insert methods; no update statement
        /// here writes them.
        /// </summary>
        public string _Dt_C_DS_Tld;
        public string _Tm_C_DS_Tld;
        /// <summary>
        /// Two parallel groups of four values, Bed and Bes, each made of a Cd_Moen code, a Cd_Tafsl
        /// code, a name and an id. The insert methods and both full updates always send all eight
        /// together.
        /// </summary>
        public string _Cd_Moen_Bed_Haz_Dstm = "";
        public string _Cd_Tafsl_Bed_Haz_Dstm = "";
        public string _Name_tbl_Hesab_Bed_Haz_Dstm = "";
        public long _ID_tbl_Hesab_Bed_Haz_Dstm = 0;
        public string _Cd_Moen_Bes_Haz_Dstm = "";
        public string _Cd_Tafsl_Bes_Haz_Dstm = "";
        public string _Name_tbl_Hesab_Bes_Haz_Dstm = "";
        public long _ID_tbl_Hesab_Bes_Haz_Dstm = 0;
        public int _ID_tbl_SalMaly = 0;
        /// <summary>
        /// Sent only on insert; no update statement here changes it.
        /// </summary>
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// _Dt_Up, _Tm_Up and _ID_tbl_Users_Up form the stamp that Chek_AllReady_Updated compares.
        /// The insert methods send all three from these fields. The Update_LastUp methods send the
        /// date and time from here but read the user id from GlobalVars.dtPermissionUser.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
        /// <summary>
        /// Calls connect, binds every column except the key from the fields, and runs the insert
        /// via docommand on the shared cmd. There is no try block, so an exception from the base
        /// helpers reaches the caller.
        /// </summary>
        public void Insert()
        {
            connect();
            string cmd_txt;

            cmd_txt = @"insert into tbl_DS_Tld(ID_tbl_BS_Tld,Number_DS_Tld,
                                                rdo1,
                                                rdo2,
                                                ID_tbl_Kala_Product,
                                                ID_tbl_Anbar_Product,
                                                Tedad_DS_Tld,
                                                ID_tbl_S1,
                                                ID_tbl_TarafHesab,
                                                Mbg_Dstm1,
                                                Mbg_Dstm,
                                                Dt_DS_Tld,
                                                Dc_DS_Tld,
                                                Haz_Shekan,
                                                Dt_C_DS_Tld,
                                                Tm_C_DS_Tld,
Cd_Moen_Bed_Haz_Dstm,
Cd_Tafsl_Bed_Haz_Dstm,
Name_tbl_Hesab_Bed_Haz_Dstm,
ID_tbl_Hesab_Bed_Haz_Dstm,
Cd_Moen_Bes_Haz_Dstm,
Cd_Tafsl_Bes_Haz_Dstm,
Name_tbl_Hesab_Bes_Haz_Dstm,
ID_tbl_Hesab_Bes_Haz_Dstm,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_ID_tbl_BS_Tld,@_Number_DS_Tld,
                                                @_rdo1,
                                                @_rdo2,
                                                @_ID_tbl_Kala_Product,
                                                @_ID_tbl_Anbar_Product,
                                                @_Tedad_DS_Tld,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_TarafHesab,
                                                @_Mbg_Dstm1,
                                                @_Mbg_Dstm,
                                                @_Dt_DS_Tld,
                                                @_Dc_DS_Tld,
                                                @_Haz_Shekan,
                                                @_Dt_C_DS_Tld,
                                                @_Tm_C_DS_Tld,
@_Cd_Moen_Bed_Haz_Dstm,
@_Cd_Tafsl_Bed_Haz_Dstm,
@_Name_tbl_Hesab_Bed_Haz_Dstm,
@_ID_tbl_Hesab_Bed_Haz_Dstm,
@_Cd_Moen_Bes_Haz_Dstm,
@_Cd_Tafsl_Bes_Haz_Dstm,
@_Name_tbl_Hesab_Bes_Haz_Dstm,
@_ID_tbl_Hesab_Bes_Haz_Dstm,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            // AddWithValue takes the SqlDbType argument as its initial value, and the chained
            // assignment to Value then replaces it with the field. The parameter therefore carries
            // the field's value.
            cmd.Parameters.AddWithValue("_ID_tbl_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_BS_Tld;
            cmd.Parameters.AddWithValue("_Number_DS_Tld", SqlDbType.BigInt).Value = _Number_DS_Tld;
            cmd.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
            cmd.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;

            // Zero is turned into a typed SQL null so the column gets NULL instead of 0.
            if (_ID_tbl_Kala_Product == 0)
                cmd.Parameters.AddWithValue("_ID_tbl_Kala_Product", System.Data.SqlTypes.SqlInt64.Null);
            else
                cmd.Parameters.AddWithValue("_ID_tbl_Kala_Product", SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;

            cmd.Parameters.AddWithValue("_ID_tbl_Anbar_Product", SqlDbType.BigInt).Value = _ID_tbl_Anbar_Product;
            cmd.Parameters.AddWithValue("_Tedad_DS_Tld", SqlDbType.Decimal).Value = _Tedad_DS_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Mbg_Dstm1", SqlDbType.Decimal).Value = _Mbg_Dstm1;
            cmd.Parameters.AddWithValue("_Mbg_Dstm", SqlDbType.Decimal).Value = _Mbg_Dstm;
            cmd.Parameters.AddWithValue("_Dt_DS_Tld", SqlDbType.NVarChar).Value = _Dt_DS_Tld;
            cmd.Parameters.AddWithValue("_Dc_DS_Tld", SqlDbType.NVarChar).Value = _Dc_DS_Tld;
            cmd.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
            cmd.Parameters.AddWithValue("_Dt_C_DS_Tld", SqlDbType.NVarChar).Value = _Dt_C_DS_Tld;
            cmd.Parameters.AddWithValue("_Tm_C_DS_Tld", SqlDbType.NVarChar).Value = _Tm_C_DS_Tld;
            cmd.Parameters.AddWithValue("_Cd_Moen_Bed_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Moen_Bed_Haz_Dstm;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Bed_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bed_Haz_Dstm;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Bed_Haz_Dstm", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bed_Haz_Dstm;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Bed_Haz_Dstm", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bed_Haz_Dstm;
            cmd.Parameters.AddWithValue("_Cd_Moen_Bes_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Moen_Bes_Haz_Dstm;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Bes_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bes_Haz_Dstm;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Bes_Haz_Dstm", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bes_Haz_Dstm;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Bes_Haz_Dstm", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bes_Haz_Dstm;
            // The year id is read from GlobalVars.Global_ID_tbl_SalMaly at the moment of the call.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            // docommand runs the text against cmd with the parameters added above. Every @ name in
            // the SQL needs a parameter of the same name in this list.
            docommand(cmd_txt);
            // cmd is shared by every plain method of this object. Clearing it means the next call
            // does not add a second parameter under a name already present.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites the editable columns of the row matched by _ID_tbl_DS_Tld. It leaves
        /// ID_tbl_BS_Tld, Number_DS_Tld, ID_tbl_S1, Dt_C_DS_Tld, Tm_C_DS_Tld, the year,
        /// ID_tbl_Users and the Dt_Up stamp as stored; the stamp is written separately through
        /// Update_LastUp. If no row has that key, the statement changes nothing.
        /// </summary>
        public void Update()
        {
            connect();
            string cmd_txt;

            cmd_txt = @"update tbl_DS_Tld set rdo1=@_rdo1,
                                                rdo2=@_rdo2,
                                                ID_tbl_Kala_Product=@_ID_tbl_Kala_Product,
                                                ID_tbl_Anbar_Product=@_ID_tbl_Anbar_Product,
                                                Tedad_DS_Tld=@_Tedad_DS_Tld,
                                                ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                Mbg_Dstm1=@_Mbg_Dstm1,
                                                Mbg_Dstm=@_Mbg_Dstm,
                                                Dt_DS_Tld=@_Dt_DS_Tld,
                                                Dc_DS_Tld=@_Dc_DS_Tld,
                                                Haz_Shekan=@_Haz_Shekan,
Cd_Moen_Bed_Haz_Dstm=@_Cd_Moen_Bed_Haz_Dstm,
Cd_Tafsl_Bed_Haz_Dstm=@_Cd_Tafsl_Bed_Haz_Dstm,
Name_tbl_Hesab_Bed_Haz_Dstm=@_Name_tbl_Hesab_Bed_Haz_Dstm,
ID_tbl_Hesab_Bed_Haz_Dstm=@_ID_tbl_Hesab_Bed_Haz_Dstm,
Cd_Moen_Bes_Haz_Dstm=@_Cd_Moen_Bes_Haz_Dstm,
Cd_Tafsl_Bes_Haz_Dstm=@_Cd_Tafsl_Bes_Haz_Dstm,
Name_tbl_Hesab_Bes_Haz_Dstm=@_Name_tbl_Hesab_Bes_Haz_Dstm,
ID_tbl_Hesab_Bes_Haz_Dstm=@_ID_tbl_Hesab_Bes_Haz_Dstm
                                                where ID_tbl_DS_Tld=@_ID_tbl_DS_Tld";

            // Only the key and the columns in the set list are bound; columns this update leaves
            // alone get no parameter.
            cmd.Parameters.AddWithValue("_ID_tbl_DS_Tld", SqlDbType.BigInt).Value = _ID_tbl_DS_Tld;
            cmd.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
            cmd.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;
            // Same zero-to-NULL rule as Insert, so setting the product to 0 on an edit stores
            // NULL.
            if (_ID_tbl_Kala_Product == 0)
                cmd.Parameters.AddWithValue("_ID_tbl_Kala_Product", System.Data.SqlTypes.SqlInt64.Null);
            else
                cmd.Parameters.AddWithValue("_ID_tbl_Kala_Product", SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar_Product", SqlDbType.BigInt).Value = _ID_tbl_Anbar_Product;
            cmd.Parameters.AddWithValue("_Tedad_DS_Tld", SqlDbType.Decimal).Value = _Tedad_DS_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Mbg_Dstm1", SqlDbType.Decimal).Value = _Mbg_Dstm1;
            cmd.Parameters.AddWithValue("_Mbg_Dstm", SqlDbType.Decimal).Value = _Mbg_Dstm;
            cmd.Parameters.AddWithValue("_Dt_DS_Tld", SqlDbType.NVarChar).Value = _Dt_DS_Tld;
            cmd.Parameters.AddWithValue("_Dc_DS_Tld", SqlDbType.NVarChar).Value = _Dc_DS_Tld;
            cmd.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
            cmd.Parameters.AddWithValue("_Cd_Moen_Bed_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Moen_Bed_Haz_Dstm;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Bed_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bed_Haz_Dstm;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Bed_Haz_Dstm", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bed_Haz_Dstm;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Bed_Haz_Dstm", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bed_Haz_Dstm;
            cmd.Parameters.AddWithValue("_Cd_Moen_Bes_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Moen_Bes_Haz_Dstm;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Bes_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bes_Haz_Dstm;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Bes_Haz_Dstm", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bes_Haz_Dstm;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Bes_Haz_Dstm", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bes_Haz_Dstm;
            

            docommand(cmd_txt);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only ID_tbl_S1 of the keyed row. This lets that column change after the row
        /// exists without rewriting the other columns.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            string cmd_txt;

            cmd_txt = @"update tbl_DS_Tld set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_DS_Tld=@_ID_tbl_DS_Tld";

            cmd.Parameters.AddWithValue("_ID_tbl_DS_Tld", SqlDbType.BigInt).Value = _ID_tbl_DS_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;


            docommand(cmd_txt);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only Number_DS_Tld of the keyed row, which neither full update writes.
        /// </summary>
        public void Update_Number()
        {
            connect();
            string cmd_txt;

            cmd_txt = @"update tbl_DS_Tld set Number_DS_Tld=@_Number_DS_Tld where ID_tbl_DS_Tld=@_ID_tbl_DS_Tld";

            cmd.Parameters.AddWithValue("_ID_tbl_DS_Tld", SqlDbType.BigInt).Value = _ID_tbl_DS_Tld;
            cmd.Parameters.AddWithValue("_Number_DS_Tld", SqlDbType.BigInt).Value = _Number_DS_Tld;


            docommand(cmd_txt);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the stamp that Chek_AllReady_Updated later compares. The date and time come from
        /// _Dt_Up and _Tm_Up. The user id comes from column ID_tbl_Users in the first row of
        /// GlobalVars.dtPermissionUser.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string cmd_txt;

            cmd_txt = @"update tbl_DS_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_DS_Tld=@_ID_tbl_DS_Tld";

            cmd.Parameters.AddWithValue("_ID_tbl_DS_Tld", SqlDbType.BigInt).Value = _ID_tbl_DS_Tld;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // int.Parse throws if that cell is empty or not a whole number, and Rows[0] throws if
            // the table has no rows. Either exception leaves this method uncaught.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());


            docommand(cmd_txt);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row whose key is _ID_tbl_DS_Tld; a key that matches nothing affects no rows.
        /// </summary>
        public void Delete()
        {
            connect();
            string cmd_txt;

            cmd_txt = @"delete tbl_DS_Tld where ID_tbl_DS_Tld=@_ID_tbl_DS_Tld";

            cmd.Parameters.AddWithValue("_ID_tbl_DS_Tld", SqlDbType.BigInt).Value = _ID_tbl_DS_Tld;

            docommand(cmd_txt);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the given query text through dataselect between connect and disconnect and returns
        /// the resulting table. The text is used exactly as given, so any values must already be
        /// written into it.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Leaves cmd with no parameters for whichever method uses it next.
            cmd.Parameters.Clear();
            disconnect();

            return dt;

        }

        /// <summary>
        /// Decides whether an edit may go ahead by comparing the stored stamp with dt_Old, a copy
        /// read earlier. The first row of dt_Old must hold Dt_Up, Tm_Up and ID_tbl_Users_Up.
        /// Returns false with a message when the row is gone or a part of the stamp differs, and
        /// true when all parts agree or the row carries no user stamp. Each select call inside
        /// opens and closes its own connection.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_DS_Tld1)
        {
            try
            {
                ShamsiDate ShamsiDate = new ShamsiDate();
                DataTable dt1 = new DataTable();

                // This first query only tests that the row still exists. With no rows, a warning
                // is shown and the method returns false.
                dt1 = select("select ID_tbl_DS_Tld from tbl_DS_Tld where ID_tbl_DS_Tld=" + ID_tbl_DS_Tld1.ToString());
                if (!(dt1.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال برون سپاری توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;
                }

                // The second query reads the current stamp. Rows[0] is expected to exist because
                // the row was just found; if it disappeared between the two queries, Rows[0]
                // throws and the catch returns false.
                dt1 = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_DS_Tld where ID_tbl_DS_Tld=" + ID_tbl_DS_Tld1.ToString());
                // An empty or 0 user id means the row has no update stamp yet, so nothing is
                // compared and the edit may go ahead. A database NULL becomes an empty string
                // through ToString and lands in this case.
                if (dt1.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt1.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;

                // User ids are compared as text. For example, stored 7 against saved 5 fails here,
                // and so does stored 5 against an empty saved value.
                if (dt1.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال برون سپاری توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;
                }


                // Dates are compared with ShamsiDate.Check_Date_IS_Equal_Or_No. A false result
                // counts as a change and blocks the edit.
                if (!ShamsiDate.Check_Date_IS_Equal_Or_No(dt1.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال برون سپاری توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;

                }
                // Times are checked only after user and date agree; a false result from Check_Time
                // again blocks the edit.
                if (!ShamsiDate.Check_Time(dt1.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال برون سپاری توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;

                }

                // Reached only when user, date and time all pass. For example, user 5 with the
                // same date and time in both tables returns true.
                return true;

            }
            catch (Exception q)
            {
                // Any exception, such as dt_Old having no rows or lacking a column, shows its
                // message and returns false. A check that fails with an exception therefore never
                // lets the edit proceed.
                FarsiMessageBox.MsgBox.ShowMessage(0, q.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                return false;
            }

        }
        /// <summary>
        /// Same insert text and same field bindings as Insert, but built on cmd1 and run with
        /// docommand1. It calls neither connect nor disconnect, so the caller prepares whatever
        /// cmd1 runs in. Returns docommand1's result, or false on any exception.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string Cmd_txt;

                Cmd_txt = @"insert into tbl_DS_Tld(ID_tbl_BS_Tld,Number_DS_Tld,
                                                rdo1,
                                                rdo2,
                                                ID_tbl_Kala_Product,
                                                ID_tbl_Anbar_Product,
                                                Tedad_DS_Tld,
                                                ID_tbl_S1,
                                                ID_tbl_TarafHesab,
                                                Mbg_Dstm1,
                                                Mbg_Dstm,
                                                Dt_DS_Tld,
                                                Dc_DS_Tld,
                                                Haz_Shekan,
                                                Dt_C_DS_Tld,
                                                Tm_C_DS_Tld,
Cd_Moen_Bed_Haz_Dstm,
Cd_Tafsl_Bed_Haz_Dstm,
Name_tbl_Hesab_Bed_Haz_Dstm,
ID_tbl_Hesab_Bed_Haz_Dstm,
Cd_Moen_Bes_Haz_Dstm,
Cd_Tafsl_Bes_Haz_Dstm,
Name_tbl_Hesab_Bes_Haz_Dstm,
ID_tbl_Hesab_Bes_Haz_Dstm,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_ID_tbl_BS_Tld,@_Number_DS_Tld,
                                                @_rdo1,
                                                @_rdo2,
                                                @_ID_tbl_Kala_Product,
                                                @_ID_tbl_Anbar_Product,
                                                @_Tedad_DS_Tld,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_TarafHesab,
                                                @_Mbg_Dstm1,
                                                @_Mbg_Dstm,
                                                @_Dt_DS_Tld,
                                                @_Dc_DS_Tld,
                                                @_Haz_Shekan,
                                                @_Dt_C_DS_Tld,
                                                @_Tm_C_DS_Tld,
@_Cd_Moen_Bed_Haz_Dstm,
@_Cd_Tafsl_Bed_Haz_Dstm,
@_Name_tbl_Hesab_Bed_Haz_Dstm,
@_ID_tbl_Hesab_Bed_Haz_Dstm,
@_Cd_Moen_Bes_Haz_Dstm,
@_Cd_Tafsl_Bes_Haz_Dstm,
@_Name_tbl_Hesab_Bes_Haz_Dstm,
@_ID_tbl_Hesab_Bes_Haz_Dstm,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_ID_tbl_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_BS_Tld;
                cmd1.Parameters.AddWithValue("_Number_DS_Tld", SqlDbType.BigInt).Value = _Number_DS_Tld;
                cmd1.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
                cmd1.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;

                // Same zero-to-NULL product rule as Insert.
                if (_ID_tbl_Kala_Product == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Product", System.Data.SqlTypes.SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Product", SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;

                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar_Product", SqlDbType.BigInt).Value = _ID_tbl_Anbar_Product;
                cmd1.Parameters.AddWithValue("_Tedad_DS_Tld", SqlDbType.Decimal).Value = _Tedad_DS_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Mbg_Dstm1", SqlDbType.Decimal).Value = _Mbg_Dstm1;
                cmd1.Parameters.AddWithValue("_Mbg_Dstm", SqlDbType.Decimal).Value = _Mbg_Dstm;
                cmd1.Parameters.AddWithValue("_Dt_DS_Tld", SqlDbType.NVarChar).Value = _Dt_DS_Tld;
                cmd1.Parameters.AddWithValue("_Dc_DS_Tld", SqlDbType.NVarChar).Value = _Dc_DS_Tld;
                cmd1.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
                cmd1.Parameters.AddWithValue("_Dt_C_DS_Tld", SqlDbType.NVarChar).Value = _Dt_C_DS_Tld;
                cmd1.Parameters.AddWithValue("_Tm_C_DS_Tld", SqlDbType.NVarChar).Value = _Tm_C_DS_Tld;


                cmd1.Parameters.AddWithValue("_Cd_Moen_Bed_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Moen_Bed_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Bed_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bed_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Bed_Haz_Dstm", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bed_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Bed_Haz_Dstm", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bed_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_Cd_Moen_Bes_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Moen_Bes_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Bes_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bes_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Bes_Haz_Dstm", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bes_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Bes_Haz_Dstm", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bes_Haz_Dstm;



                // As in Insert, the year comes from GlobalVars.Global_ID_tbl_SalMaly rather than
                // from a field.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;


                // Parameters are cleared on both outcomes so cmd1 starts empty for the next twin
                // method that reuses it.
                if (docommand1(Cmd_txt))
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
            catch (Exception)
            {
                // The exception is dropped and only false comes back, so the caller sees no
                // message and no exception text.
                return false;
            }
        }
        /// <summary>
        /// cmd1 twin of Update, with the same column set and the same zero-to-NULL rule for the
        /// product. Returns docommand1's result, or false on any exception.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string Cmd_txt;
                Cmd_txt = @"update tbl_DS_Tld set rdo1=@_rdo1,
                                                rdo2=@_rdo2,
                                                ID_tbl_Kala_Product=@_ID_tbl_Kala_Product,
                                                ID_tbl_Anbar_Product=@_ID_tbl_Anbar_Product,
                                                Tedad_DS_Tld=@_Tedad_DS_Tld,
                                                ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                Mbg_Dstm1=@_Mbg_Dstm1,
                                                Mbg_Dstm=@_Mbg_Dstm,
                                                Dt_DS_Tld=@_Dt_DS_Tld,
                                                Dc_DS_Tld=@_Dc_DS_Tld,
                                                Haz_Shekan=@_Haz_Shekan,
Cd_Moen_Bed_Haz_Dstm=@_Cd_Moen_Bed_Haz_Dstm,
Cd_Tafsl_Bed_Haz_Dstm=@_Cd_Tafsl_Bed_Haz_Dstm,
Name_tbl_Hesab_Bed_Haz_Dstm=@_Name_tbl_Hesab_Bed_Haz_Dstm,
ID_tbl_Hesab_Bed_Haz_Dstm=@_ID_tbl_Hesab_Bed_Haz_Dstm,
Cd_Moen_Bes_Haz_Dstm=@_Cd_Moen_Bes_Haz_Dstm,
Cd_Tafsl_Bes_Haz_Dstm=@_Cd_Tafsl_Bes_Haz_Dstm,
Name_tbl_Hesab_Bes_Haz_Dstm=@_Name_tbl_Hesab_Bes_Haz_Dstm,
ID_tbl_Hesab_Bes_Haz_Dstm=@_ID_tbl_Hesab_Bes_Haz_Dstm
                                                where ID_tbl_DS_Tld=@_ID_tbl_DS_Tld";

                cmd1.Parameters.AddWithValue("_ID_tbl_DS_Tld", SqlDbType.BigInt).Value = _ID_tbl_DS_Tld;
                cmd1.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
                cmd1.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;

                // Zero becomes NULL here exactly as in Update.
                if (_ID_tbl_Kala_Product == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Product", System.Data.SqlTypes.SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Product", SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar_Product", SqlDbType.BigInt).Value = _ID_tbl_Anbar_Product;
                cmd1.Parameters.AddWithValue("_Tedad_DS_Tld", SqlDbType.Decimal).Value = _Tedad_DS_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Mbg_Dstm1", SqlDbType.Decimal).Value = _Mbg_Dstm1;
                cmd1.Parameters.AddWithValue("_Mbg_Dstm", SqlDbType.Decimal).Value = _Mbg_Dstm;
                cmd1.Parameters.AddWithValue("_Dt_DS_Tld", SqlDbType.NVarChar).Value = _Dt_DS_Tld;
                cmd1.Parameters.AddWithValue("_Dc_DS_Tld", SqlDbType.NVarChar).Value = _Dc_DS_Tld;
                cmd1.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;

                cmd1.Parameters.AddWithValue("_Cd_Moen_Bed_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Moen_Bed_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Bed_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bed_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Bed_Haz_Dstm", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bed_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Bed_Haz_Dstm", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bed_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_Cd_Moen_Bes_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Moen_Bes_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Bes_Haz_Dstm", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bes_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Bes_Haz_Dstm", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bes_Haz_Dstm;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Bes_Haz_Dstm", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bes_Haz_Dstm;

                // The boolean from docommand1 is passed straight back after the parameters are
                // cleared.
                if (docommand1(Cmd_txt))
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// cmd1 twin of Update_ID_tbl_S1: changes only ID_tbl_S1 of the keyed row. Returns
        /// docommand1's result, or false on an exception.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string Cmd_txt;
                Cmd_txt = @"update tbl_DS_Tld set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_DS_Tld=@_ID_tbl_DS_Tld";

                cmd1.Parameters.AddWithValue("_ID_tbl_DS_Tld", SqlDbType.BigInt).Value = _ID_tbl_DS_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;


                if (docommand1(Cmd_txt))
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
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// cmd1 twin of Update_Number: changes only Number_DS_Tld of the keyed row. Returns
        /// docommand1's result, or false on an exception.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                string Cmd_txt;
                Cmd_txt = @"update tbl_DS_Tld set Number_DS_Tld=@_Number_DS_Tld where ID_tbl_DS_Tld=@_ID_tbl_DS_Tld";

                cmd1.Parameters.AddWithValue("_ID_tbl_DS_Tld", SqlDbType.BigInt).Value = _ID_tbl_DS_Tld;
                cmd1.Parameters.AddWithValue("_Number_DS_Tld", SqlDbType.BigInt).Value = _Number_DS_Tld;


                if (docommand1(Cmd_txt))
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// cmd1 twin of Update_LastUp, with the user id again taken from the first row of
        /// GlobalVars.dtPermissionUser.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string Cmd_txt;
                Cmd_txt = @"update tbl_DS_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_DS_Tld=@_ID_tbl_DS_Tld";

                cmd1.Parameters.AddWithValue("_ID_tbl_DS_Tld", SqlDbType.BigInt).Value = _ID_tbl_DS_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // If that table has no rows or the cell does not parse as an int, the exception is
                // caught and false is returned before docommand1 runs.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());



                if (docommand1(Cmd_txt))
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// cmd1 twin of Delete. Returns docommand1's result, or false on an exception.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string Cmd_txt;
                Cmd_txt = @"delete tbl_DS_Tld where ID_tbl_DS_Tld=@_ID_tbl_DS_Tld";

                cmd1.Parameters.AddWithValue("_ID_tbl_DS_Tld", SqlDbType.BigInt).Value = _ID_tbl_DS_Tld;

                if (docommand1(Cmd_txt))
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Runs the query through dataselect1 without calling connect or disconnect, then clears
        /// cmd1's parameters. Unlike the write twins it has no try block, so exceptions reach the
        /// caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();


            dt = dataselect1(query);
            cmd1.Parameters.Clear();

            return dt;

        }

    }


}
