/*
 * Maps one row of the tbl_Hkm table to public fields and runs insert, update, delete and select
 * commands for it through the inherited data-access base. Callers set the fields, then call
 * Insert, Update, Update_LastUp or Delete. Each of these opens the connection, fills the shared
 * cmd parameter collection from the fields, runs the SQL through docommand, clears the parameters
 * and disconnects. The stamp columns Dt_Up, Tm_Up and ID_tbl_Users_Up are written by Insert and
 * Update_LastUp but not by Update. Chek_AllReady_Updated reads that stamp back and compares it
 * with a copy the caller read earlier, returning false when the row is gone or the stamp differs.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// The inherited cmd is one command object reused by every method here, so each method clears
    /// its parameters after running; without that Clear the previous parameters would still be on
    /// cmd when the next command is built.
    /// </summary>
    public class tbl_Hkm_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Key of the row. Update, Update_LastUp and Delete select the row by it, while Insert
        /// neither writes it nor reads the new key back, so it keeps its old value after Insert.
        /// </summary>
        public int _ID_tbl_Hkm = 0;
        /// <summary>
        /// Has no initializer, so it is null until a caller sets it; Insert and Update pass it as a
        /// parameter value, and SqlClient does not send a null Value as SQL NULL, so it has to be
        /// set before those calls.
        /// </summary>
        public String _Nam_Hkm;
        public int _Cod_Hkm = 0;

        /// <summary>
        /// In Insert and Update the int fields get an Int hint and the double fields a Decimal
        /// hint; every one starts at 0, so a field the caller never sets is written as 0.
        /// </summary>
        public int _Sat_Kar_Yek_Rz = 0;
        public int _Sat_Kar_Yek_Rz1 = 0;
        public double _Sat_Kar_Yek_Rz_Kaml = 0;
        public int _Sg_Mks = 0;
        public int _Sg_Mks_Mh_D = 0;
        public int _Sg_Mks_Mh_H = 0;
        public int _Sg_Mks_Mh_M = 0;
        public double _Sg_Mks_Mh_Kaml = 0;
        public double _Zar_Ezaf_Sat = 0;
        public double _Zar_Ezaf_Kar_Tatil_Sat = 0;
        public double _Zar_Kar_Tatil_Sat = 0;
        public double _Zar_Ezaf_Tld_Sat = 0;
        public double _Zar_Ksr_Kr_Sat = 0;
        public double _Zar_Morkhs_Bed_Hog = 0;
        public double _Zar_Ghibt = 0;
        public double _Zar_Ghibt_Mohas_Bim = 0;
        public double _Zar_Mamor_Roz = 0;
        public double _Zar_Mamor_Sat = 0;

        public double _Td_Sgf_Eyd = 0;
        public double _Td_Rz_Eyd = 0;
        public double _Td_Rz_PyK = 0;
        public double _Eydi_Zar_Kar_Roz = 0;
        public double _Eydi_Zar_Morkhs_Estlj = 0;



        /// <summary>
        /// Stamp of the last edit: date text, time text and the editing user's id. Insert writes
        /// all three from these fields, Update_LastUp takes the date and time from here but the
        /// user id from GlobalVars, and Chek_AllReady_Updated compares the stored columns.
        /// </summary>
        public String _Dt_Up = "";
        public String _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
        /// <summary>
        /// Written only by Insert; Update and Update_LastUp leave that column unchanged.
        /// </summary>
        public int _ID_tbl_Users = 0;


        /// <summary>
        /// Adds a new row with 29 columns, every data field plus ID_tbl_Users and the three stamp
        /// columns, so a fresh row already carries a stamp for Chek_AllReady_Updated to compare.
        /// </summary>
        public void Insert()
        {
            DataLayer.DataAccessLayer.connect();

            // The bare "\r\n" pieces only add blank lines to the SQL text. The column list and the
            // values list must stay in the same order, since INSERT pairs them by position and not
            // by name.
            string query = "insert into tbl_Hkm(Nam_Hkm,\r\n" +
                                                        "Cod_Hkm,\r\n" +
                                                        "\r\n" +
                                                        "Sat_Kar_Yek_Rz,\r\n" +
                                                        "Sat_Kar_Yek_Rz1,\r\n" +
                                                        "Sat_Kar_Yek_Rz_Kaml,\r\n" +
                                                        "Sg_Mks,\r\n" +
                                                        "Sg_Mks_Mh_D,\r\n" +
                                                        "Sg_Mks_Mh_H,\r\n" +
                                                        "Sg_Mks_Mh_M,\r\n" +
                                                        "Sg_Mks_Mh_Kaml,\r\n" +
                                                        "Zar_Ezaf_Sat,\r\n" +
                                                        "Zar_Ezaf_Kar_Tatil_Sat,\r\n" +
                                                        "Zar_Kar_Tatil_Sat,\r\n" +
                                                        "Zar_Ezaf_Tld_Sat,\r\n" +
                                                        "Zar_Ksr_Kr_Sat,\r\n" +
                                                        "Zar_Morkhs_Bed_Hog,\r\n" +
                                                        "Zar_Ghibt,\r\n" +
                                                         "Zar_Ghibt_Mohas_Bim,\r\n" +
                                                        "Zar_Mamor_Roz,\r\n" +
                                                        "Zar_Mamor_Sat,\r\n" +
                                                        "\r\n" +
                                                        "Td_Sgf_Eyd,\r\n" +
                                                        "Td_Rz_Eyd,\r\n" +
                                                        "Td_Rz_PyK,\r\n" +
                                                        "Eydi_Zar_Kar_Roz,\r\n" +
                                                        "Eydi_Zar_Morkhs_Estlj,\r\n" +
                                                        "\r\n" +
                                                        "ID_tbl_Users,\r\n" +
                                                        "Dt_Up,\r\n" +
                                                        "Tm_Up,\r\n" +
                                                        "ID_tbl_Users_Up)\r\n" +
                                                        "values(@_Nam_Hkm,\r\n" +
                                                        "@_Cod_Hkm,\r\n" +
                                                        "\r\n" +
                                                        "@_Sat_Kar_Yek_Rz,\r\n" +
                                                        "@_Sat_Kar_Yek_Rz1,\r\n" +
                                                        "@_Sat_Kar_Yek_Rz_Kaml,\r\n" +
                                                        "@_Sg_Mks,\r\n" +
                                                        "@_Sg_Mks_Mh_D,\r\n" +
                                                        "@_Sg_Mks_Mh_H,\r\n" +
                                                       "@_Sg_Mks_Mh_M,\r\n" +
                                                        "@_Sg_Mks_Mh_Kaml,\r\n" +
                                                        "@_Zar_Ezaf_Sat,\r\n" +
                                                        "@_Zar_Ezaf_Kar_Tatil_Sat,\r\n" +
                                                        "@_Zar_Kar_Tatil_Sat,\r\n" +
                                                        "@_Zar_Ezaf_Tld_Sat,\r\n" +
                                                        "@_Zar_Ksr_Kr_Sat,\r\n" +
                                                        "@_Zar_Morkhs_Bed_Hog,\r\n" +
                                                        "@_Zar_Ghibt,\r\n" +
                                                        "@_Zar_Ghibt_Mohas_Bim,\r\n" +
                                                        "@_Zar_Mamor_Roz,\r\n" +
                                                        "@_Zar_Mamor_Sat,\r\n" +
                                                        "\r\n" +
                                                        "@_Td_Sgf_Eyd,\r\n" +
                                                        "@_Td_Rz_Eyd,\r\n" +
                                                        "@_Td_Rz_PyK,\r\n" +
                                                        "@_Eydi_Zar_Kar_Roz,\r\n" +
                                                        "@_Eydi_Zar_Morkhs_Estlj,\r\n" +
                                                         "\r\n" +
                                                        "@_ID_tbl_Users,\r\n" +
                                                        "@_Dt_Up,\r\n" +
                                                        "@_Tm_Up,\r\n" +
                                                        "@_ID_tbl_Users_Up)";



            // Parameter names leave out the @ but otherwise match the placeholders in the values
            // list. The SqlDbType given to AddWithValue becomes the parameter's initial value, and
            // the Value assignment then replaces it with the field.
            cmd.Parameters.AddWithValue("_Nam_Hkm", SqlDbType.NVarChar).Value = _Nam_Hkm;
            cmd.Parameters.AddWithValue("_Cod_Hkm", SqlDbType.Int).Value = _Cod_Hkm;
            cmd.Parameters.AddWithValue("_Sat_Kar_Yek_Rz", SqlDbType.Int).Value = _Sat_Kar_Yek_Rz;
            cmd.Parameters.AddWithValue("_Sat_Kar_Yek_Rz1", SqlDbType.Int).Value = _Sat_Kar_Yek_Rz1;
            cmd.Parameters.AddWithValue("_Sat_Kar_Yek_Rz_Kaml", SqlDbType.Decimal).Value = _Sat_Kar_Yek_Rz_Kaml;
            cmd.Parameters.AddWithValue("_Sg_Mks", SqlDbType.Int).Value = _Sg_Mks;
            cmd.Parameters.AddWithValue("_Sg_Mks_Mh_D", SqlDbType.Int).Value = _Sg_Mks_Mh_D;
            cmd.Parameters.AddWithValue("_Sg_Mks_Mh_H", SqlDbType.Int).Value = _Sg_Mks_Mh_H;
            cmd.Parameters.AddWithValue("_Sg_Mks_Mh_M", SqlDbType.Int).Value = _Sg_Mks_Mh_M;
            cmd.Parameters.AddWithValue("_Sg_Mks_Mh_Kaml", SqlDbType.Decimal).Value = _Sg_Mks_Mh_Kaml;
            cmd.Parameters.AddWithValue("_Zar_Ezaf_Sat", SqlDbType.Decimal).Value = _Zar_Ezaf_Sat;
            cmd.Parameters.AddWithValue("_Zar_Ezaf_Kar_Tatil_Sat", SqlDbType.Decimal).Value = _Zar_Ezaf_Kar_Tatil_Sat;
            cmd.Parameters.AddWithValue("_Zar_Kar_Tatil_Sat", SqlDbType.Decimal).Value = _Zar_Kar_Tatil_Sat;
            cmd.Parameters.AddWithValue("_Zar_Ezaf_Tld_Sat", SqlDbType.Decimal).Value = _Zar_Ezaf_Tld_Sat;
            cmd.Parameters.AddWithValue("_Zar_Ksr_Kr_Sat", SqlDbType.Decimal).Value = _Zar_Ksr_Kr_Sat;
            cmd.Parameters.AddWithValue("_Zar_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Zar_Morkhs_Bed_Hog;
            cmd.Parameters.AddWithValue("_Zar_Ghibt", SqlDbType.Decimal).Value = _Zar_Ghibt;
            cmd.Parameters.AddWithValue("_Zar_Ghibt_Mohas_Bim", SqlDbType.Decimal).Value = _Zar_Ghibt_Mohas_Bim;
            cmd.Parameters.AddWithValue("_Zar_Mamor_Roz", SqlDbType.Decimal).Value = _Zar_Mamor_Roz;
            cmd.Parameters.AddWithValue("_Zar_Mamor_Sat", SqlDbType.Decimal).Value = _Zar_Mamor_Sat;

            cmd.Parameters.AddWithValue("_Td_Sgf_Eyd", SqlDbType.Decimal).Value = _Td_Sgf_Eyd;
            cmd.Parameters.AddWithValue("_Td_Rz_Eyd", SqlDbType.Decimal).Value = _Td_Rz_Eyd;
            cmd.Parameters.AddWithValue("_Td_Rz_PyK", SqlDbType.Decimal).Value = _Td_Rz_PyK;
            cmd.Parameters.AddWithValue("_Eydi_Zar_Kar_Roz", SqlDbType.Decimal).Value = _Eydi_Zar_Kar_Roz;
            cmd.Parameters.AddWithValue("_Eydi_Zar_Morkhs_Estlj", SqlDbType.Decimal).Value = _Eydi_Zar_Morkhs_Estlj;


            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;


            // docommand runs the query text with the parameters now on cmd; Clear has to follow so
            // that the next method on this object starts with an empty parameter list.
            this.docommand(query);
            cmd.Parameters.Clear();
            this.disconnect();
        }

        /// <summary>
        /// Overwrites the 25 data columns of the row whose ID_tbl_Hkm equals _ID_tbl_Hkm.
        /// ID_tbl_Users and the stamp columns are left out, so the stamp changes only through a
        /// separate Update_LastUp call. If no row has that id, the statement changes nothing and no
        /// error is raised here.
        /// </summary>
        public void Update()
        {
            DataLayer.DataAccessLayer.connect();

            string query = "update tbl_Hkm set Nam_Hkm=@_Nam_Hkm,\r\n" +
                                                "Cod_Hkm=@_Cod_Hkm,\r\n" +
                                                "Sat_Kar_Yek_Rz=@_Sat_Kar_Yek_Rz,\r\n" +
                                                "Sat_Kar_Yek_Rz1=@_Sat_Kar_Yek_Rz1,\r\n" +
                                                "Sat_Kar_Yek_Rz_Kaml=@_Sat_Kar_Yek_Rz_Kaml,\r\n" +
                                                "Sg_Mks=@_Sg_Mks,\r\n" +
                                                "Sg_Mks_Mh_D=@_Sg_Mks_Mh_D,\r\n" +
                                                "Sg_Mks_Mh_H=@_Sg_Mks_Mh_H,\r\n" +
                                                "Sg_Mks_Mh_M=@_Sg_Mks_Mh_M,\r\n" +
                                                "Sg_Mks_Mh_Kaml=@_Sg_Mks_Mh_Kaml,\r\n" +
                                                "Zar_Ezaf_Sat=@_Zar_Ezaf_Sat,\r\n" +
                                                "Zar_Ezaf_Kar_Tatil_Sat=@_Zar_Ezaf_Kar_Tatil_Sat,\r\n" +
                                                "Zar_Kar_Tatil_Sat=@_Zar_Kar_Tatil_Sat,\r\n" +
                                                "Zar_Ezaf_Tld_Sat=@_Zar_Ezaf_Tld_Sat,\r\n" +
                                                "Zar_Ksr_Kr_Sat=@_Zar_Ksr_Kr_Sat,\r\n" +
                                                "Zar_Morkhs_Bed_Hog=@_Zar_Morkhs_Bed_Hog,\r\n" +
                                                "Zar_Ghibt=@_Zar_Ghibt,\r\n" +
                                                "Zar_Ghibt_Mohas_Bim=@_Zar_Ghibt_Mohas_Bim,\r\n" +
                                                "Zar_Mamor_Roz=@_Zar_Mamor_Roz,\r\n" +
                                                "Zar_Mamor_Sat=@_Zar_Mamor_Sat,\r\n" +
                                                "\r\n" +
                                                "Td_Sgf_Eyd=@_Td_Sgf_Eyd,\r\n" +
                                                "Td_Rz_Eyd=@_Td_Rz_Eyd,\r\n" +
                                                "Td_Rz_PyK=@_Td_Rz_PyK,\r\n" +
                                                "Eydi_Zar_Kar_Roz=@_Eydi_Zar_Kar_Roz,\r\n" +
                                                "Eydi_Zar_Morkhs_Estlj=@_Eydi_Zar_Morkhs_Estlj\r\n" +
                                                "where ID_tbl_Hkm=@_ID_tbl_Hkm";

            // The key parameter is added first, but the order of parameters does not matter,
            // because each placeholder in the query is matched by name.
            cmd.Parameters.AddWithValue("_ID_tbl_Hkm", SqlDbType.Int).Value = _ID_tbl_Hkm;
            cmd.Parameters.AddWithValue("_Nam_Hkm", SqlDbType.NVarChar).Value = _Nam_Hkm;
            cmd.Parameters.AddWithValue("_Cod_Hkm", SqlDbType.Int).Value = _Cod_Hkm;
            cmd.Parameters.AddWithValue("_Sat_Kar_Yek_Rz", SqlDbType.Int).Value = _Sat_Kar_Yek_Rz;
            cmd.Parameters.AddWithValue("_Sat_Kar_Yek_Rz1", SqlDbType.Int).Value = _Sat_Kar_Yek_Rz1;
            cmd.Parameters.AddWithValue("_Sat_Kar_Yek_Rz_Kaml", SqlDbType.Decimal).Value = _Sat_Kar_Yek_Rz_Kaml;
            cmd.Parameters.AddWithValue("_Sg_Mks", SqlDbType.Int).Value = _Sg_Mks;
            cmd.Parameters.AddWithValue("_Sg_Mks_Mh_D", SqlDbType.Int).Value = _Sg_Mks_Mh_D;
            cmd.Parameters.AddWithValue("_Sg_Mks_Mh_H", SqlDbType.Int).Value = _Sg_Mks_Mh_H;
            cmd.Parameters.AddWithValue("_Sg_Mks_Mh_M", SqlDbType.Int).Value = _Sg_Mks_Mh_M;
            cmd.Parameters.AddWithValue("_Sg_Mks_Mh_Kaml", SqlDbType.Decimal).Value = _Sg_Mks_Mh_Kaml;
            cmd.Parameters.AddWithValue("_Zar_Ezaf_Sat", SqlDbType.Decimal).Value = _Zar_Ezaf_Sat;
            cmd.Parameters.AddWithValue("_Zar_Ezaf_Kar_Tatil_Sat", SqlDbType.Decimal).Value = _Zar_Ezaf_Kar_Tatil_Sat;
            cmd.Parameters.AddWithValue("_Zar_Kar_Tatil_Sat", SqlDbType.Decimal).Value = _Zar_Kar_Tatil_Sat;
            cmd.Parameters.AddWithValue("_Zar_Ezaf_Tld_Sat", SqlDbType.Decimal).Value = _Zar_Ezaf_Tld_Sat;
            cmd.Parameters.AddWithValue("_Zar_Ksr_Kr_Sat", SqlDbType.Decimal).Value = _Zar_Ksr_Kr_Sat;
            cmd.Parameters.AddWithValue("_Zar_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Zar_Morkhs_Bed_Hog;
            cmd.Parameters.AddWithValue("_Zar_Ghibt", SqlDbType.Decimal).Value = _Zar_Ghibt;
            cmd.Parameters.AddWithValue("_Zar_Ghibt_Mohas_Bim", SqlDbType.Decimal).Value = _Zar_Ghibt_Mohas_Bim;
            cmd.Parameters.AddWithValue("_Zar_Mamor_Roz", SqlDbType.Decimal).Value = _Zar_Mamor_Roz;
            cmd.Parameters.AddWithValue("_Zar_Mamor_Sat", SqlDbType.Decimal).Value = _Zar_Mamor_Sat;

            cmd.Parameters.AddWithValue("_Td_Sgf_Eyd", SqlDbType.Decimal).Value = _Td_Sgf_Eyd;
            cmd.Parameters.AddWithValue("_Td_Rz_Eyd", SqlDbType.Decimal).Value = _Td_Rz_Eyd;
            cmd.Parameters.AddWithValue("_Td_Rz_PyK", SqlDbType.Decimal).Value = _Td_Rz_PyK;
            cmd.Parameters.AddWithValue("_Eydi_Zar_Kar_Roz", SqlDbType.Decimal).Value = _Eydi_Zar_Kar_Roz;
            cmd.Parameters.AddWithValue("_Eydi_Zar_Morkhs_Estlj", SqlDbType.Decimal).Value = _Eydi_Zar_Morkhs_Estlj;



            this.docommand(query);
            cmd.Parameters.Clear();
            this.disconnect();
        }

        /// <summary>
        /// Writes only the stamp of the row with _ID_tbl_Hkm. The date and time come from _Dt_Up
        /// and _Tm_Up, and the user id comes from the first row of GlobalVars.dtPermissionUser
        /// rather than from _ID_tbl_Users_Up.
        /// </summary>
        public void Update_LastUp()
        {
            DataLayer.DataAccessLayer.connect();

            String query = "update tbl_Hkm set  Dt_Up=@_Dt_Up,\r\n" +
                                                        "Tm_Up=@_Tm_Up,\r\n" +
                                                        "ID_tbl_Users_Up=@_ID_tbl_Users_Up\r\n" +
                                                "where ID_tbl_Hkm=@_ID_tbl_Hkm";
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Hkm;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // Rows[0] throws if dtPermissionUser has no rows, and Int32.Parse throws a
            // FormatException if the value is not integer text, e.g. "12" gives 12 but "" throws.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            this.docommand(query);
            cmd.Parameters.Clear();
            this.disconnect();
        }

        /// <summary>
        /// Removes the row whose ID_tbl_Hkm equals _ID_tbl_Hkm; with no matching row nothing is
        /// removed. T-SQL accepts DELETE without FROM, as written here.
        /// </summary>
        public void Delete()
        {
            DataLayer.DataAccessLayer.connect();
            String query = "delete tbl_Hkm where ID_tbl_Hkm=@_ID_tbl_Hkm";

            cmd.Parameters.AddWithValue("_ID_tbl_Hkm", SqlDbType.Int).Value = _ID_tbl_Hkm;


            this.docommand(query);
            cmd.Parameters.Clear();
            this.disconnect();
        }

        /// <summary>
        /// Runs any query text the caller passes through dataselect and returns the table it gives;
        /// the new DataTable made first is replaced by that result. Clearing afterwards leaves cmd
        /// empty for the next command.
        /// </summary>
        public DataTable select(String query)
        {
            DataTable dt = new DataTable();
            DataLayer.DataAccessLayer.connect();
            dt = this.dataselect(query);
            cmd.Parameters.Clear();
            this.disconnect();
            return dt;
        }

        /// <summary>
        /// Returns true when the row with id ID_tbl_Hkm1 still exists and either has never been
        /// stamped or has a stamp that matches the first row of dt_Old, the copy the caller read
        /// earlier. dt_Old needs ID_tbl_Users_Up, Dt_Up and Tm_Up columns and at least one row.
        /// Each failing case shows an exclamation message box and returns false, so a false result
        /// does not tell the caller which case occurred.
        /// </summary>
        public Boolean Chek_AllReady_Updated(DataTable dt_Old, Int64 ID_tbl_Hkm1)
        {

            try
            {
                ShamsiDate shamsiDate = new ShamsiDate();

                DataTable dt = new DataTable();
                dt = select("select ID_tbl_Hkm from tbl_Hkm where ID_tbl_Hkm=" + ID_tbl_Hkm1.ToString());
                // An empty result means the row was deleted after dt_Old was read; this first
                // message box says the row was removed, and the method returns false.
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تنظیمات حکم توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The stamp is read in a second query. If the row is deleted between the two
                // selects, Rows[0] below throws, and the catch block reports the error and returns
                // false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Hkm where ID_tbl_Hkm=" + ID_tbl_Hkm1.ToString());
                // A DBNull stamp converts to "" and an unstamped value reads "0"; in both cases
                // there is nothing to compare, so the row counts as unchanged, e.g. a current "0"
                // returns true whatever dt_Old holds.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;

                // The ids are compared as strings: an old stamp user "5" against a current "7"
                // means another user saved after dt_Old was read, so the method returns false.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تنظیمات حکم توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف",
                                                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // With the same user, the date is checked next through ShamsiDate and then the
                // time. A false result from either check is treated as another save and reported
                // with the same message as a user mismatch.
                if (!shamsiDate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تنظیمات حکم توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف",
                                                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!shamsiDate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تنظیمات حکم توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف",
                                                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Reached only when the user, date and time checks all agree with dt_Old.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing column or row in dt_Old, is shown with its
                // message text and turned into false, so callers never receive the exception
                // itself.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                                                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

    }
}
