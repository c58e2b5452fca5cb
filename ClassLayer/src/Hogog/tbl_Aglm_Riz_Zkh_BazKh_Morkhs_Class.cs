/*
 * Writes and reads rows of tbl_Aglm_Riz_Zkh_BazKh_Morkhs, each holding three IDs that tie a
 * tbl_Aglm_Zkh_BazKh_Morkhs row and a tbl_Aglm_Sabt_Karkard row to a tbl_Zkh_Morkhs row. The
 * _Taransaction methods bind fields on the base class's cmd1 and run through docommand1 or
 * dataselect1 without connecting or disconnecting. They return false when the command reports
 * failure or throws. Rows are only inserted and deleted here, since no method updates one, and
 * select is the one method that manages its own connection, on cmd.
 */
using System;

namespace ClassLayer.Hogog
{
    public class tbl_Aglm_Riz_Zkh_BazKh_Morkhs_Class : DataLayer.DataAccessLayer
    {
        #region Public Properties
        /// <summary>
        /// Row key; not sent by the insert and not used by any delete here.
        /// </summary>
        public long _ID_tbl_Aglm_Riz_Zkh_BazKh_Morkhs;
        public long _ID_tbl_Aglm_Zkh_BazKh_Morkhs;
        public long _ID_tbl_Aglm_Sabt_Karkard;
        public long _ID_tbl_Zkh_Morkhs;
        #endregion
        #region Methodes
        // Insert_Taransaction
        public bool Insert_Taransaction()
        {
            try
            {
                // Inserts one row from the three link IDs; the row key is not supplied.
                string cmdtxt = @"insert into tbl_Aglm_Riz_Zkh_BazKh_Morkhs(ID_tbl_Aglm_Zkh_BazKh_Morkhs,
                                                     ID_tbl_Aglm_Sabt_Karkard,ID_tbl_Zkh_Morkhs)
                                                values(@_ID_tbl_Aglm_Zkh_BazKh_Morkhs,
                                                     @_ID_tbl_Aglm_Sabt_Karkard,@_ID_tbl_Zkh_Morkhs)";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Zkh_BazKh_Morkhs", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Zkh_BazKh_Morkhs;
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_ID_tbl_Zkh_Morkhs", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Zkh_Morkhs;
                // Both branches clear cmd1's parameters so the next call on the shared command
                // starts empty, and the docommand1 result is passed back as is.
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        // Delete_ID_tbl_Zkh_Morkhs_Taransaction
        public bool Delete_ID_tbl_Zkh_Morkhs_Taransaction()
        {
            try
            {
                // Removes every link row for one tbl_Zkh_Morkhs ID, which may be several rows.
                string cmdtxt = @"delete tbl_Aglm_Riz_Zkh_BazKh_Morkhs where ID_tbl_Zkh_Morkhs=@_ID_tbl_Zkh_Morkhs";
                cmd1.Parameters.AddWithValue("_ID_tbl_Zkh_Morkhs", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Zkh_Morkhs;
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        // Delete_ID_tbl_Aglm_Zkh_BazKh_Morkhs_Taransaction
        public bool Delete_ID_tbl_Aglm_Zkh_BazKh_Morkhs_Taransaction()
        {
            try
            {
                // Removes every link row for one tbl_Aglm_Zkh_BazKh_Morkhs ID.
                string cmdtxt = @"delete tbl_Aglm_Riz_Zkh_BazKh_Morkhs where ID_tbl_Aglm_Zkh_BazKh_Morkhs=@_ID_tbl_Aglm_Zkh_BazKh_Morkhs";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Zkh_BazKh_Morkhs", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Zkh_BazKh_Morkhs;
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        // Delete_ID_tbl_Aglm_Sabt_Karkard_Taransaction
        public bool Delete_ID_tbl_Aglm_Sabt_Karkard_Taransaction()
        {
            try
            {
                // Removes every link row for one tbl_Aglm_Sabt_Karkard ID; only this field is
                // read.
                string cmdtxt = @"delete tbl_Aglm_Riz_Zkh_BazKh_Morkhs where ID_tbl_Aglm_Sabt_Karkard=@_ID_tbl_Aglm_Sabt_Karkard";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Sabt_Karkard;
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        //  Select 
        public System.Data.DataTable select_Taransaction(string query)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Reads through cmd1 with no connect or disconnect, relying on the connection state
            // cmd1 already has.
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        //  Select 
        public System.Data.DataTable select(string query)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Opens and closes its own connection on cmd, separate from cmd1.
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        #endregion
    }
}
