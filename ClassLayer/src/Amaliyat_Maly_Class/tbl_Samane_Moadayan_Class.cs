/*
 * Maps one row of the tbl_Samane_Moadayan table to public fields and writes it back with
 * parameterized SQL, through members inherited from DataLayer.DataAccessLayer. A caller sets the
 * fields and then calls one method. Each method binds the fields it needs, runs one statement and
 * clears the parameter collection, so the shared command object can be reused. Methods without the
 * _Taransaction suffix use cmd and call connect and disconnect themselves. The suffixed ones use
 * cmd1, open and close nothing, and the write methods among them report the outcome as a bool.
 */
using System;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Each instance carries one row's values between calls. Reusing an instance for several
    /// statements sends whatever values are left from earlier assignments, so set every field a
    /// method reads before calling it.
    /// </summary>
    public class tbl_Samane_Moadayan_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Key of the row. The update and delete methods use it as their WHERE value; Insert never
        /// reads it, since its column list omits this column.
        /// </summary>
        public System.Int64 _ID_tbl_Samane_Moadayan;
        public System.Int32 _State_Sorathesab;
        /// <summary>
        /// Date and time are kept as strings and bound as NVarChar, so whatever text the caller
        /// puts here is stored without parsing or validation.
        /// </summary>
        public System.String _Date_Send;
        public System.String _Time_Send;
        public System.Int32 _Type_Sorathesab;
        public System.Int32 _Subject_Sorathesab;
        public System.String _Sstid;
        public System.String _Sstid1;
        public System.String _Uid;
        public System.String _ReferenceNumber;
        public System.String _inno;
        public System.String _TypeSend_MySelf_Sam;
        public System.Int32 _Type_Tasviye;
        public System.Int32 _Olgo;
        /// <summary>
        /// Together with _Type_tbl_F, this selects rows for Delete_By_ID_Type_tbl_F and its
        /// transactional twin. One pair can match several rows, and all of them are removed.
        /// </summary>
        public System.Int64 _ID_tbl_F;
        public System.String _Type_tbl_F;
        public System.Int32 _ID_tbl_Users;
        public System.Int32 _ID_tbl_SalMaly;

        /// <summary>
        /// Adds one row from the current field values; every listed column except the key is
        /// written.
        /// </summary>
        public void Insert()
        {
            connect();
            // Placeholders carry a leading underscore, and the names passed to AddWithValue below
            // match them without the @ sign, so renaming a placeholder means renaming it in both
            // places.
            string query = @"insert into tbl_Samane_Moadayan(State_Sorathesab,
                                                  Date_Send,
                                                  Time_Send,
                                                  Type_Sorathesab,
                                                  Subject_Sorathesab,
                                                  Sstid,
                                                  Sstid1,
                                                  Uid,
                                                  ReferenceNumber,
                                                  inno,
                                                  TypeSend_MySelf_Sam,
                                                  Type_Tasviye,
                                                  Olgo,
                                                  ID_tbl_F,
                                                  Type_tbl_F,
                                                  ID_tbl_Users,
                                                  ID_tbl_SalMaly)
                                                  values(@_State_Sorathesab,
                                                  @_Date_Send,
                                                  @_Time_Send,
                                                  @_Type_Sorathesab,
                                                  @_Subject_Sorathesab,
                                                  @_Sstid,
                                                  @_Sstid1,
                                                  @_Uid,
                                                  @_ReferenceNumber,
                                                  @_inno,
                                                  @_TypeSend_MySelf_Sam,
                                                  @_Type_Tasviye,
                                                  @_Olgo,
                                                  @_ID_tbl_F,
                                                  @_Type_tbl_F,
                                                  @_ID_tbl_Users,
                                                  @_ID_tbl_SalMaly)";
            // Binding is by name, so the order of these lines does not decide which column
            // receives which value; only the names must match the placeholders.
            cmd.Parameters.AddWithValue("_State_Sorathesab", System.Data.SqlDbType.Int).Value = _State_Sorathesab;
            cmd.Parameters.AddWithValue("_Date_Send", System.Data.SqlDbType.NVarChar).Value = _Date_Send;
            cmd.Parameters.AddWithValue("_Time_Send", System.Data.SqlDbType.NVarChar).Value = _Time_Send;
            cmd.Parameters.AddWithValue("_Type_Sorathesab", System.Data.SqlDbType.Int).Value = _Type_Sorathesab;
            cmd.Parameters.AddWithValue("_Subject_Sorathesab", System.Data.SqlDbType.Int).Value = _Subject_Sorathesab;
            cmd.Parameters.AddWithValue("_Sstid", System.Data.SqlDbType.NVarChar).Value = _Sstid;
            cmd.Parameters.AddWithValue("_Sstid1", System.Data.SqlDbType.NVarChar).Value = _Sstid1;
            cmd.Parameters.AddWithValue("_Uid", System.Data.SqlDbType.NVarChar).Value = _Uid;
            cmd.Parameters.AddWithValue("_ReferenceNumber", System.Data.SqlDbType.NVarChar).Value = _ReferenceNumber;
            cmd.Parameters.AddWithValue("_inno", System.Data.SqlDbType.NVarChar).Value = _inno;
            cmd.Parameters.AddWithValue("_TypeSend_MySelf_Sam", System.Data.SqlDbType.NVarChar).Value = _TypeSend_MySelf_Sam;
            cmd.Parameters.AddWithValue("_Type_Tasviye", System.Data.SqlDbType.Int).Value = _Type_Tasviye;
            cmd.Parameters.AddWithValue("_Olgo", System.Data.SqlDbType.Int).Value = _Olgo;
            cmd.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
            // The stored user id is not read from the _ID_tbl_Users field. It comes from the first
            // row of GlobalVars.dtPermissionUser, parsed with int.Parse, so an empty table or a
            // non-numeric value throws here, before docommand runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            // ID_tbl_SalMaly is likewise taken from GlobalVars.Global_ID_tbl_SalMaly, not from the
            // field of the same name.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
           
            docommand(query);
            // Clearing after the statement leaves cmd with an empty parameter collection, so the
            // next method that builds on the inherited command does not carry these parameters.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites seven columns of the row whose key equals _ID_tbl_Samane_Moadayan. Uid,
        /// ReferenceNumber, inno, TypeSend_MySelf_Sam, Type_Tasviye, Olgo, ID_tbl_F, Type_tbl_F,
        /// ID_tbl_Users and ID_tbl_SalMaly keep their stored values. A key that matches no row
        /// changes nothing.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Samane_Moadayan set State_Sorathesab=@_State_Sorathesab,
                                                          Date_Send=@_Date_Send,
                                                          Time_Send=@_Time_Send,
                                                          Type_Sorathesab=@_Type_Sorathesab,
                                                          Subject_Sorathesab=@_Subject_Sorathesab,
                                                          Sstid=@_Sstid,
                                                          Sstid1=@_Sstid1
                                                          where ID_tbl_Samane_Moadayan=@_ID_tbl_Samane_Moadayan";
            cmd.Parameters.AddWithValue("_State_Sorathesab", System.Data.SqlDbType.Int).Value = _State_Sorathesab;
            cmd.Parameters.AddWithValue("_Date_Send", System.Data.SqlDbType.NVarChar).Value = _Date_Send;
            cmd.Parameters.AddWithValue("_Time_Send", System.Data.SqlDbType.NVarChar).Value = _Time_Send;
            cmd.Parameters.AddWithValue("_Type_Sorathesab", System.Data.SqlDbType.Int).Value = _Type_Sorathesab;
            cmd.Parameters.AddWithValue("_Subject_Sorathesab", System.Data.SqlDbType.Int).Value = _Subject_Sorathesab;
            cmd.Parameters.AddWithValue("_Sstid", System.Data.SqlDbType.NVarChar).Value = _Sstid;
            cmd.Parameters.AddWithValue("_Sstid1", System.Data.SqlDbType.NVarChar).Value = _Sstid1;
            cmd.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.BigInt).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Samane_Moadayan", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Samane_Moadayan;
            
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }
        /// <summary>
        /// Writes a different subset from Update: state, subject, Olgo, inno and Sstid, again keyed
        /// by _ID_tbl_Samane_Moadayan. The date, time and Sstid1 columns are left untouched.
        /// </summary>
        public void Update1()
        {
            connect();
            string query = @"update tbl_Samane_Moadayan set State_Sorathesab=@_State_Sorathesab,
                                                          Subject_Sorathesab=@_Subject_Sorathesab,
                                                          Olgo=@_Olgo,
                                                          inno=@_inno,
                                                          Sstid=@_Sstid
                                                          where ID_tbl_Samane_Moadayan=@_ID_tbl_Samane_Moadayan";
            cmd.Parameters.AddWithValue("_State_Sorathesab", System.Data.SqlDbType.Int).Value = _State_Sorathesab;
            cmd.Parameters.AddWithValue("_Subject_Sorathesab", System.Data.SqlDbType.Int).Value = _Subject_Sorathesab;
            cmd.Parameters.AddWithValue("_Olgo", System.Data.SqlDbType.Int).Value = _Olgo;
            cmd.Parameters.AddWithValue("_inno", System.Data.SqlDbType.NVarChar).Value = _inno;
            cmd.Parameters.AddWithValue("_Sstid", System.Data.SqlDbType.NVarChar).Value = _Sstid;
            cmd.Parameters.AddWithValue("_ID_tbl_Samane_Moadayan", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Samane_Moadayan;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }
        /// <summary>
        /// Changes only State_Sorathesab, so a caller moving a row to another state needs to set
        /// just the key and the new state on this instance.
        /// </summary>
        public void Update_State_Sorathesab()
        {
            connect();
            string query = @"update tbl_Samane_Moadayan set State_Sorathesab=@_State_Sorathesab
                                                          where ID_tbl_Samane_Moadayan=@_ID_tbl_Samane_Moadayan";
            cmd.Parameters.AddWithValue("_State_Sorathesab", System.Data.SqlDbType.Int).Value = _State_Sorathesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Samane_Moadayan", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Samane_Moadayan;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }
        /// <summary>
        /// Removes the rows whose key equals _ID_tbl_Samane_Moadayan; a key that matches nothing
        /// deletes nothing.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=@_ID_tbl_Samane_Moadayan";
            cmd.Parameters.AddWithValue("_ID_tbl_Samane_Moadayan", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Samane_Moadayan;
            
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes every row linked to one ID_tbl_F and Type_tbl_F pair, whatever their own keys. A
        /// row must match both conditions, so both fields must be set.
        /// </summary>
        public void Delete_By_ID_Type_tbl_F()
        {
            connect();
            string query = @"delete tbl_Samane_Moadayan where Type_tbl_F=@_Type_tbl_F and ID_tbl_F=@_ID_tbl_F";
            cmd.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.BigInt).Value = _Type_tbl_F;
            cmd.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.NVarChar).Value = _ID_tbl_F;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the caller's SQL text as given and returns the resulting table. No parameters are
        /// added here, and cmd.Parameters is cleared after the read so that nothing left over
        /// reaches the next statement.
        /// </summary>
        public System.Data.DataTable select(string query)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }


        // با ترنزکشن
        public bool Insert_Taransaction()
        {
            // Any exception is caught and turned into false, including one from int.Parse or from
            // indexing an empty dtPermissionUser. The caller therefore sees the same result for a
            // failed statement and for bad input.
            try
            {

                // Same statement and bindings as Insert, but run on cmd1 with no connect or
                // disconnect around it. Whatever cmd1 needs must already be set up by the caller,
                // who also decides what follows a false result.
                string query = @"insert into tbl_Samane_Moadayan(State_Sorathesab,
                                                  Date_Send,
                                                  Time_Send,
                                                  Type_Sorathesab,
                                                  Subject_Sorathesab,
                                                  Sstid,
                                                  Sstid1,
                                                  Uid,
                                                  ReferenceNumber,
                                                  inno,
                                                  TypeSend_MySelf_Sam,
                                                  Type_Tasviye,
                                                  Olgo,
                                                  ID_tbl_F,
                                                  Type_tbl_F,
                                                  ID_tbl_Users,
                                                  ID_tbl_SalMaly)
                                                  values(@_State_Sorathesab,
                                                  @_Date_Send,
                                                  @_Time_Send,
                                                  @_Type_Sorathesab,
                                                  @_Subject_Sorathesab,
                                                  @_Sstid,
                                                  @_Sstid1,
                                                  @_Uid,
                                                  @_ReferenceNumber,
                                                  @_inno,
                                                  @_TypeSend_MySelf_Sam,
                                                  @_Type_Tasviye,
                                                  @_Olgo,
                                                  @_ID_tbl_F,
                                                  @_Type_tbl_F,
                                                  @_ID_tbl_Users,
                                                  @_ID_tbl_SalMaly)";
                cmd1.Parameters.AddWithValue("_State_Sorathesab", System.Data.SqlDbType.Int).Value = _State_Sorathesab;
                cmd1.Parameters.AddWithValue("_Date_Send", System.Data.SqlDbType.NVarChar).Value = _Date_Send;
                cmd1.Parameters.AddWithValue("_Time_Send", System.Data.SqlDbType.NVarChar).Value = _Time_Send;
                cmd1.Parameters.AddWithValue("_Type_Sorathesab", System.Data.SqlDbType.Int).Value = _Type_Sorathesab;
                cmd1.Parameters.AddWithValue("_Subject_Sorathesab", System.Data.SqlDbType.Int).Value = _Subject_Sorathesab;
                cmd1.Parameters.AddWithValue("_Sstid", System.Data.SqlDbType.NVarChar).Value = _Sstid;
                cmd1.Parameters.AddWithValue("_Sstid1", System.Data.SqlDbType.NVarChar).Value = _Sstid1;
                cmd1.Parameters.AddWithValue("_Uid", System.Data.SqlDbType.NVarChar).Value = _Uid;
                cmd1.Parameters.AddWithValue("_ReferenceNumber", System.Data.SqlDbType.NVarChar).Value = _ReferenceNumber;
                cmd1.Parameters.AddWithValue("_inno", System.Data.SqlDbType.NVarChar).Value = _inno;
                cmd1.Parameters.AddWithValue("_TypeSend_MySelf_Sam", System.Data.SqlDbType.NVarChar).Value = _TypeSend_MySelf_Sam;
                cmd1.Parameters.AddWithValue("_Type_Tasviye", System.Data.SqlDbType.Int).Value = _Type_Tasviye;
                cmd1.Parameters.AddWithValue("_Olgo", System.Data.SqlDbType.Int).Value = _Olgo;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
                // As in Insert, the user id is read from GlobalVars at this point, so a failure
                // here lands in the catch below and the method returns false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.BigInt).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // The result of docommand1 is passed straight through, and the parameters are
                // cleared on both branches so the next call on cmd1 starts empty.
                if (docommand1(query))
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
        /// Transactional counterpart of Update: it writes the same seven columns under the same
        /// key, returning true or false instead of letting an exception escape.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {

                string query = @"update tbl_Samane_Moadayan set State_Sorathesab=@_State_Sorathesab,
                                                                Date_Send=@_Date_Send,
                                                                Time_Send=@_Time_Send,
                                                                Type_Sorathesab=@_Type_Sorathesab,
                                                                Subject_Sorathesab=@_Subject_Sorathesab,
                                                                Sstid=@_Sstid,
                                                                Sstid1=@_Sstid1
                                                                where ID_tbl_Samane_Moadayan=@_ID_tbl_Samane_Moadayan";
                cmd1.Parameters.AddWithValue("_State_Sorathesab", System.Data.SqlDbType.Int).Value = _State_Sorathesab;
                cmd1.Parameters.AddWithValue("_Date_Send", System.Data.SqlDbType.NVarChar).Value = _Date_Send;
                cmd1.Parameters.AddWithValue("_Time_Send", System.Data.SqlDbType.NVarChar).Value = _Time_Send;
                cmd1.Parameters.AddWithValue("_Type_Sorathesab", System.Data.SqlDbType.Int).Value = _Type_Sorathesab;
                cmd1.Parameters.AddWithValue("_Subject_Sorathesab", System.Data.SqlDbType.Int).Value = _Subject_Sorathesab;
                cmd1.Parameters.AddWithValue("_Sstid", System.Data.SqlDbType.NVarChar).Value = _Sstid;
                cmd1.Parameters.AddWithValue("_Sstid1", System.Data.SqlDbType.NVarChar).Value = _Sstid1;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.BigInt).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Samane_Moadayan", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Samane_Moadayan;
                if (docommand1(query))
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
        /// Transactional counterpart of Update_State_Sorathesab; only the state column changes,
        /// keyed by _ID_tbl_Samane_Moadayan.
        /// </summary>
        public bool Update_State_Sorathesab_Taransaction()
        {
            try
            {

                string query = @"update tbl_Samane_Moadayan set State_Sorathesab=@_State_Sorathesab
                                                                where ID_tbl_Samane_Moadayan=@_ID_tbl_Samane_Moadayan";
                cmd1.Parameters.AddWithValue("_State_Sorathesab", System.Data.SqlDbType.Int).Value = _State_Sorathesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Samane_Moadayan", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Samane_Moadayan;
                if (docommand1(query))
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
        /// Deletes by key on cmd1. A false return covers both a docommand1 failure and any
        /// exception raised while binding.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=@_ID_tbl_Samane_Moadayan";
                cmd1.Parameters.AddWithValue("_ID_tbl_Samane_Moadayan", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Samane_Moadayan;
                if (docommand1(query))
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
        /// Removes all rows tied to the ID_tbl_F and Type_tbl_F pair as part of the caller's work
        /// on cmd1. It reports the outcome as a bool, like the other transactional writes.
        /// </summary>
        public bool Delete_By_ID_Type_tbl_F_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Samane_Moadayan where Type_tbl_F=@_Type_tbl_F and ID_tbl_F=@_ID_tbl_F";
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.BigInt).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.NVarChar).Value = _ID_tbl_F;
                if (docommand1(query))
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

        //Select با ترنزکشن
        public System.Data.DataTable select_Taransaction(string query)
        {
            // Unlike the bool methods, this read has no try block, so an exception from
            // dataselect1 reaches the caller. On success, cmd1.Parameters is cleared before
            // returning.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
