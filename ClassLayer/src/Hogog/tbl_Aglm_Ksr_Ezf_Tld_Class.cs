/*
 * Maps one row of table tbl_Aglm_Ksr_Ezf_Tld onto public fields and writes it to the database
 * through the inherited DataAccessLayer members. Callers set the fields first, and each method
 * reads them when it runs. The first set of methods manages its own connection: connect, run the
 * statement on the shared cmd, clear its parameters, disconnect. The _Taransaction set runs the
 * same statements on cmd1 through docommand1 and dataselect1 and opens and closes nothing itself.
 * That leaves the connection to the caller and the base class, so several of these calls can run
 * inside one unit of work.
 */
using DataLayer;
using System;
using System.Data;

namespace ClassLayer.Hogog
{
    public class tbl_Aglm_Ksr_Ezf_Tld_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key. Only the WHERE clauses of Update and Delete read it, and neither insert method
        /// writes it.
        /// </summary>
        public Int64 _ID_tbl_Aglm_Ksr_Ezf_Tld;
        /// <summary>
        /// Written on insert and used as the filter for the bulk deletes. The update statements
        /// never change it.
        /// </summary>
        public Int64 _ID_tbl_Ksr_Ezf_Tld;
        public Int64 _ID_tbl_TarafHesab;
        /// <summary>
        /// Held as Double but bound to parameters that are first created with SqlDbType.Decimal.
        /// The .Value assignment on the same line replaces that initial value with the field's
        /// value.
        /// </summary>
        public Double _Ksr_Tld;
        public Double _Ezf_Tld;
        public void Insert()
        {
            connect();
            string INS_Com =     @"insert into tbl_Aglm_Ksr_Ezf_Tld(ID_tbl_TarafHesab,ID_tbl_Ksr_Ezf_Tld,
                                                Ksr_Tld,
                                                Ezf_Tld)
                                                values(@_ID_tbl_TarafHesab,@_ID_tbl_Ksr_Ezf_Tld,
                                                @_Ksr_Tld,
                                                @_Ezf_Tld)";
            // AddWithValue's second argument becomes the parameter's first value, and the chained
            // .Value assignment overwrites it at once. What reaches the database is the field
            // value.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Ksr_Ezf_Tld", SqlDbType.BigInt).Value = _ID_tbl_Ksr_Ezf_Tld;
            cmd.Parameters.AddWithValue("_Ksr_Tld", SqlDbType.Decimal).Value = _Ksr_Tld;
            cmd.Parameters.AddWithValue("_Ezf_Tld", SqlDbType.Decimal).Value = _Ezf_Tld;
            docommand(INS_Com);
            // cmd is shared by every method of the base class. Without this clear, the next call
            // would add parameters with the same names again.
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update()
        {
            connect();
            // Matches by the row key only. If _ID_tbl_Aglm_Ksr_Ezf_Tld is still its default 0 and
            // no row has key 0, the statement changes nothing and raises no error.
            string Up_Com =     @"update tbl_Aglm_Ksr_Ezf_Tld set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                             Ksr_Tld=@_Ksr_Tld,
                                                             Ezf_Tld=@_Ezf_Tld
                                                where ID_tbl_Aglm_Ksr_Ezf_Tld=@_ID_tbl_Aglm_Ksr_Ezf_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Ksr_Ezf_Tld", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ksr_Ezf_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Ksr_Tld", SqlDbType.Decimal).Value = _Ksr_Tld;
            cmd.Parameters.AddWithValue("_Ezf_Tld", SqlDbType.Decimal).Value = _Ezf_Tld;
            docommand(Up_Com);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Delete()
        {
            connect();
            string Del_Com = "delete tbl_Aglm_Ksr_Ezf_Tld where ID_tbl_Aglm_Ksr_Ezf_Tld=@_ID_tbl_Aglm_Ksr_Ezf_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Ksr_Ezf_Tld", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ksr_Ezf_Tld;
            docommand(Del_Com);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes every row that shares the given _ID_tbl_Ksr_Ezf_Tld. It may remove many rows or
        /// none.
        /// </summary>
        public void Delete_BY_ID_tbl_Ksr_Ezf_Tld()
        {
            connect();
            string Del_Com = "delete tbl_Aglm_Ksr_Ezf_Tld where ID_tbl_Ksr_Ezf_Tld=@_ID_tbl_Ksr_Ezf_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Ksr_Ezf_Tld", SqlDbType.BigInt).Value = _ID_tbl_Ksr_Ezf_Tld;
            docommand(Del_Com);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the given SQL text as it is and adds no parameters. Any values in it must already
        /// be inside the string. The clear afterwards leaves cmd empty for the next call.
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
        /// Reports success as a bool instead of throwing. It returns docommand1's own result, and
        /// any exception becomes false. Because it never calls connect or disconnect, it relies on
        /// cmd1 being usable when it is called.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string INS_Com = @"insert into tbl_Aglm_Ksr_Ezf_Tld(ID_tbl_TarafHesab,ID_tbl_Ksr_Ezf_Tld,
                                                Ksr_Tld,
                                                Ezf_Tld)
                                                values(@_ID_tbl_TarafHesab,@_ID_tbl_Ksr_Ezf_Tld,
                                                @_Ksr_Tld,
                                                @_Ezf_Tld)";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ksr_Ezf_Tld", SqlDbType.BigInt).Value = _ID_tbl_Ksr_Ezf_Tld;
                cmd1.Parameters.AddWithValue("_Ksr_Tld", SqlDbType.Decimal).Value = _Ksr_Tld;
                cmd1.Parameters.AddWithValue("_Ezf_Tld", SqlDbType.Decimal).Value = _Ezf_Tld;
                // Both branches clear cmd1 before returning, so the next _Taransaction call starts
                // with no parameters from this one.
                if (docommand1(INS_Com))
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
        public bool Update_Taransaction()
        {
            try
            {

                // Same statement as Update, sent through cmd1. It matches by row key and leaves
                // ID_tbl_Ksr_Ezf_Tld untouched.
                string Up_Com = @"update tbl_Aglm_Ksr_Ezf_Tld set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                             Ksr_Tld=@_Ksr_Tld,
                                                             Ezf_Tld=@_Ezf_Tld
                                                where ID_tbl_Aglm_Ksr_Ezf_Tld=@_ID_tbl_Aglm_Ksr_Ezf_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Ksr_Ezf_Tld", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ksr_Ezf_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Ksr_Tld", SqlDbType.Decimal).Value = _Ksr_Tld;
                cmd1.Parameters.AddWithValue("_Ezf_Tld", SqlDbType.Decimal).Value = _Ezf_Tld;
                if (docommand1(Up_Com))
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
        public bool Delete_Taransaction()
        {
            try
            {

                string Del_Com = "delete tbl_Aglm_Ksr_Ezf_Tld where ID_tbl_Aglm_Ksr_Ezf_Tld=@_ID_tbl_Aglm_Ksr_Ezf_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Ksr_Ezf_Tld", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ksr_Ezf_Tld;
                if (docommand1(Del_Com))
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
        /// Deletes every row with the given _ID_tbl_Ksr_Ezf_Tld through cmd1. Used with the other
        /// _Taransaction calls, it lets a group's rows be removed and new ones inserted in one
        /// sequence.
        /// </summary>
        public bool Delete_BY_ID_tbl_Ksr_Ezf_Tld_Taransaction()
        {
            try
            {
                string Del_Com = "delete tbl_Aglm_Ksr_Ezf_Tld where ID_tbl_Ksr_Ezf_Tld=@_ID_tbl_Ksr_Ezf_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Ksr_Ezf_Tld", SqlDbType.BigInt).Value = _ID_tbl_Ksr_Ezf_Tld;
                if (docommand1(Del_Com))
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
        /// Has no try block, so unlike the other _Taransaction methods, an exception from
        /// dataselect1 reaches the caller. The query text runs as given.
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
