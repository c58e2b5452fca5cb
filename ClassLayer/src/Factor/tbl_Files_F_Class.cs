/*
 * Maps one row of tbl_Files_F onto public fields and runs parameterized SQL against that table
 * using connection and command objects inherited from DataAccessLayer. Callers fill the fields
 * first, then call a method, which copies the relevant fields into command parameters. Each plain
 * method opens with connect, runs through cmd and docommand, and ends with disconnect. Each
 * _Taransaction twin runs the same SQL through cmd1 and docommand1 without connecting or
 * disconnecting, so cmd1's connection and transaction are left to the caller. Every method clears
 * its command's parameters so the shared command starts empty on the next call.
 */
using DataLayer;
using System.Data;
using System;

namespace ClassLayer.Factor
{
    public class tbl_Files_F_Class : DataAccessLayer
    {

        /// <summary>
        /// Row key used as the WHERE value by update, delete and update_ID_tbl_F_And_Type_tbl_F;
        /// insert does not set it.
        /// </summary>
        public long _ID_tbl_Files_F;
        public string _Desc_Files_F;
        public string _Extention_Files_F;
        public byte[] _Byte_Files_F;
        /// <summary>
        /// _ID_tbl_F and _Type_tbl_F are always written and filtered together, as a pair that tags
        /// which record a file row belongs to.
        /// </summary>
        public long _ID_tbl_F;
        public string _Type_tbl_F;


        public void insert()
        {
            DataLayer.DataAccessLayer.connect();

            string query = @"insert into tbl_Files_F
                                         (Desc_Files_F,Extention_Files_F,Byte_Files_F,ID_tbl_F,Type_tbl_F) 
                                         values(@_Desc_Files_F,@_Extention_Files_F,@_Byte_Files_F,@_ID_tbl_F,@_Type_tbl_F)";

            // AddWithValue(string, object) stores the SqlDbType enum as the initial value, and the
            // assignment then replaces it, so the parameter's type is inferred from the field's
            // runtime value rather than from the enum given.
            cmd.Parameters.AddWithValue("_Desc_Files_F", System.Data.SqlDbType.NVarChar).Value = _Desc_Files_F;
            cmd.Parameters.AddWithValue("_Extention_Files_F", System.Data.SqlDbType.NVarChar).Value = _Extention_Files_F;
            cmd.Parameters.AddWithValue("_Byte_Files_F", System.Data.SqlDbType.VarBinary).Value = _Byte_Files_F;
            cmd.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
            // Parameters are cleared only after docommand runs, because cmd is shared; leaving
            // them would make the next call add a second parameter with the same name.
            base.docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Changes only the description; extension, bytes and the _ID_tbl_F/_Type_tbl_F pair keep
        /// their stored values.
        /// </summary>
        public void update()
        {
            DataLayer.DataAccessLayer.connect();

            string query = @"update tbl_Files_F set Desc_Files_F=@_Desc_Files_F
                                                     where ID_tbl_Files_F=@_ID_tbl_Files_F";

            cmd.Parameters.AddWithValue("_Desc_Files_F", SqlDbType.NVarChar).Value = _Desc_Files_F;
            cmd.Parameters.AddWithValue("_ID_tbl_Files_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Files_F;
            base.docommand(query);
            cmd.Parameters.Clear();
            disconnect();


        }
        /// <summary>
        /// Moves an existing file row to another record by rewriting the pair, keyed by
        /// _ID_tbl_Files_F.
        /// </summary>
        public void update_ID_tbl_F_And_Type_tbl_F()
        {
            DataLayer.DataAccessLayer.connect();

            string query = @"update tbl_Files_F set 
                                                ID_tbl_F=@_ID_tbl_F,
                                                Type_tbl_F=@_Type_tbl_F
                                                where ID_tbl_Files_F=@_ID_tbl_Files_F";

            cmd.Parameters.AddWithValue("_ID_tbl_Files_F", SqlDbType.BigInt).Value = _ID_tbl_Files_F;
            cmd.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
            base.docommand(query);
            cmd.Parameters.Clear();
            disconnect();


        }
        public void delete()
        {
            DataLayer.DataAccessLayer.connect();

            string query = @"delete tbl_Files_F where ID_tbl_Files_F=@_ID_tbl_Files_F";

            cmd.Parameters.AddWithValue("_ID_tbl_Files_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Files_F;
            base.docommand(query);
            cmd.Parameters.Clear();
            disconnect();


        }
        /// <summary>
        /// Removes every file row matching both values, so with _ID_tbl_F = 5 and _Type_tbl_F = "A"
        /// all rows having both 5 and "A" go, while rows with 5 and another type stay.
        /// </summary>
        public void delete_By_ID_And_Type_tbl_F()
        {
            DataLayer.DataAccessLayer.connect();

            string query = @"delete tbl_Files_F  where ID_tbl_F=@_ID_tbl_F and Type_tbl_F=@_Type_tbl_F";


            cmd.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
            base.docommand(query);
            cmd.Parameters.Clear();
            disconnect();


        }

        /// <summary>
        /// Runs caller-supplied SQL text as-is through dataselect, without calling connect;
        /// clearing afterwards discards any parameters added to cmd for this query.
        /// </summary>
        public DataTable select(string query)
        {
            // The empty table created here is replaced by whatever dataselect returns.
            DataTable dt = new DataTable();
            dt = base.dataselect(query);
            cmd.Parameters.Clear();
            return dt;
        }


        /// <summary>
        /// Same insert as insert(), but returns false instead of throwing, so the caller can decide
        /// whether to roll back its transaction.
        /// </summary>
        public bool insert_Taransaction()
        {

            try
            {
                string query = @"insert into tbl_Files_F
                                         (Desc_Files_F,Extention_Files_F,Byte_Files_F,ID_tbl_F,Type_tbl_F) 
                                         values(@_Desc_Files_F,@_Extention_Files_F,@_Byte_Files_F,@_ID_tbl_F,@_Type_tbl_F)";

                cmd1.Parameters.AddWithValue("_Desc_Files_F", System.Data.SqlDbType.NVarChar).Value = _Desc_Files_F;
                cmd1.Parameters.AddWithValue("_Extention_Files_F", System.Data.SqlDbType.NVarChar).Value = _Extention_Files_F;
                cmd1.Parameters.AddWithValue("_Byte_Files_F", System.Data.SqlDbType.VarBinary).Value = _Byte_Files_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;

                // The bool from docommand1 is passed straight through, and parameters are cleared
                // on both branches so cmd1 can be reused within the same transaction.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else { cmd1.Parameters.Clear(); return false; }

            }
            catch (Exception) {return false; }

        }

        /// <summary>
        /// Transactional form of update(): only the description changes, and the result is true or
        /// false.
        /// </summary>
        public bool update_Taransaction()
        {

            try
            {
                string query = @"update tbl_Files_F set Desc_Files_F=@_Desc_Files_F
                                                     where ID_tbl_Files_F=@_ID_tbl_Files_F";

                cmd1.Parameters.AddWithValue("_Desc_Files_F", SqlDbType.NVarChar).Value = _Desc_Files_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_Files_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Files_F;

                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else { cmd1.Parameters.Clear(); return false; }


            }
            catch (Exception) {return false; }

        }
        /// <summary>
        /// Transactional form of update_ID_tbl_F_And_Type_tbl_F; the parameter order differs from
        /// the SQL text, which is harmless because parameters are matched by name.
        /// </summary>
        public bool update_ID_tbl_F_And_Type_tbl_F_Taransaction()
        {

            try
            {
                string query = @"update tbl_Files_F set 
                                                ID_tbl_F=@_ID_tbl_F,
                                                Type_tbl_F=@_Type_tbl_F
                                                where ID_tbl_Files_F=@_ID_tbl_Files_F";

                cmd1.Parameters.AddWithValue("_ID_tbl_Files_F", SqlDbType.BigInt).Value = _ID_tbl_Files_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;

                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else { cmd1.Parameters.Clear(); return false; }


            }
            catch (Exception) {return false; }

        }
        /// <summary>
        /// Transactional delete of a single row by _ID_tbl_Files_F.
        /// </summary>
        public bool delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Files_F where ID_tbl_Files_F=@_ID_tbl_Files_F";

                cmd1.Parameters.AddWithValue("_ID_tbl_Files_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Files_F;

                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else { cmd1.Parameters.Clear(); return false; }


            }
            catch (Exception) {return false; }

        }
        /// <summary>
        /// Transactional form of delete_By_ID_And_Type_tbl_F, removing all rows matching the pair.
        /// </summary>
        public bool delete_By_ID_And_Type_tbl_F_Taransaction()
        {
            try
            {

                string query = @"delete tbl_Files_F  where ID_tbl_F=@_ID_tbl_F and Type_tbl_F=@_Type_tbl_F";


                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else { cmd1.Parameters.Clear(); return false; }

            }
            catch (Exception) {return false; }
        }

        /// <summary>
        /// Reads through dataselect1, presumably on cmd1's connection, so a query inside the same
        /// transaction sees that transaction's uncommitted changes; parameters on cmd1 are cleared
        /// afterwards.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = base.dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }

    }
}
