/*
 * Reads and writes rows of the tbl_Sandog table through the inherited DataAccessLayer, and checks
 * a sandog's balance before money leaves it. Callers fill the public underscore fields and then
 * call Insert, Update, Update_Aval_Mnd_Sandog, Update_D_F_Sndg or Delete. Each of these binds the
 * fields as SQL parameters and runs one statement. Most of the writers use cmd1 and docommand1 and
 * report the outcome as a bool. Update_D_F_Sndg instead wraps cmd and docommand in its own connect
 * and disconnect and returns nothing. The two Check methods load a row through a stored procedure,
 * work out the balance left after a subtraction, and show message boxes to the user.
 */
using System;
using System.Data;
using DataLayer;
using System.Data.SqlClient;
using System.Windows.Forms;
using FarsiMessageBox;

namespace ClassLayer.Amaliyat_Paye
{
    /// <summary>
    /// An instance holds the values for one sandog row, and nothing resets the fields between
    /// calls. Values left over from an earlier operation are sent again unless the caller
    /// overwrites them.
    /// </summary>
    public class tbl_Sandog_Class : DataAccessLayer
    {
        /// <summary>
        /// Selects the target row in Update, Update_Aval_Mnd_Sandog, Update_D_F_Sndg, Delete and
        /// Check_Mnd_Sandog_When_Deleting. Insert does not bind it.
        /// </summary>
        public int _ID_tbl_Sandog;
        public string _Name_Sandog = "";
        /// <summary>
        /// Written to the Alw_To_Mnus column. The Check methods read that column from the database,
        /// not this field, when they decide whether a negative balance may be allowed.
        /// </summary>
        public bool _Alw_To_Mnus;

        public string _DateCreate_Sandog;

        public string _Code_Hesab_Sarfasl_Moein_Sandog;
        public string _Code_Hesab_Sarfasl_Tafsil_Sandog;

        public double _Aval_Mnd;
        public bool _D_F_Sndg;

        public bool _State;
        public int _ID_tbl_Users;

        public bool Insert()
        {
            try
            {

                string str1 = @"insert into tbl_Sandog(Name_Sandog,
                                                   Alw_To_Mnus,
                                                   DateCreate_Sandog,
                                                   Code_Hesab_Sarfasl_Moein_Sandog,
                                                   Code_Hesab_Sarfasl_Tafsil_Sandog,
                                                   Aval_Mnd,
                                                   D_F_Sndg,
                                                   State,
                                                   ID_tbl_Users)  
                                                   values(@_Name_Sandog,
                                                   @_Alw_To_Mnus,
                                                   @_DateCreate_Sandog,
                                                   @_Code_Hesab_Sarfasl_Moein_Sandog,
                                                   @_Code_Hesab_Sarfasl_Tafsil_Sandog,
                                                   @_Aval_Mnd,
                                                   @_D_F_Sndg,
                                                   @_State,
                                                   @_ID_tbl_Users)";

                // Each parameter name matches a placeholder in str1 without its @ prefix. The
                // assigned field value is what gets sent.
                cmd1.Parameters.AddWithValue("_Name_Sandog", SqlDbType.NVarChar).Value = _Name_Sandog;
                cmd1.Parameters.AddWithValue("_Alw_To_Mnus", SqlDbType.Bit).Value = _Alw_To_Mnus;
                cmd1.Parameters.AddWithValue("_DateCreate_Sandog", SqlDbType.NVarChar).Value = _DateCreate_Sandog;

                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_Sandog", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_Sandog;
                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Sandog", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Sandog;

                cmd1.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;
                cmd1.Parameters.AddWithValue("_D_F_Sndg", SqlDbType.Bit).Value = _D_F_Sndg;
                cmd1.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

                // The parameters are cleared on both outcomes so the shared cmd1 starts empty for
                // the next statement on this instance. Any exception is swallowed and reported as
                // false.
                if (docommand1(str1))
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

        public bool Update()
        {
            try
            {
                // Rewrites only the name, the negative-balance flag, the creation date, Aval_Mnd,
                // State and the user. Both account codes and D_F_Sndg keep their stored values.
                string str1 = @"update tbl_Sandog set Name_Sandog=@_Name_Sandog,
                                                   Alw_To_Mnus=@_Alw_To_Mnus,
                                                   DateCreate_Sandog=@_DateCreate_Sandog,
                                                   Aval_Mnd=@_Aval_Mnd,
                                                   State=@_State,
                                                   ID_tbl_Users=@_ID_tbl_Users
                                                   where ID_tbl_Sandog=@_ID_tbl_Sandog";

                cmd1.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
                cmd1.Parameters.AddWithValue("_Name_Sandog", SqlDbType.NVarChar).Value = _Name_Sandog;
                cmd1.Parameters.AddWithValue("_Alw_To_Mnus", SqlDbType.Bit).Value = _Alw_To_Mnus;
                cmd1.Parameters.AddWithValue("_DateCreate_Sandog", SqlDbType.NVarChar).Value = _DateCreate_Sandog;

                cmd1.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;
                cmd1.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

                if (docommand1(str1))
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
        /// Changes only Aval_Mnd on the row picked by _ID_tbl_Sandog and leaves every other column
        /// as stored.
        /// </summary>
        public bool Update_Aval_Mnd_Sandog()
        {
            try
            {
                string str1 = @"update tbl_Sandog set Aval_Mnd=@_Aval_Mnd where ID_tbl_Sandog=@_ID_tbl_Sandog";

                cmd1.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
                cmd1.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;

                if (docommand1(str1))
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
        /// Uses the other command path from the bool writers: it opens and closes the connection
        /// itself around cmd and docommand. It has no try/catch, so a failure reaches the caller.
        /// </summary>
        public void Update_D_F_Sndg()
        {
            connect();

            string str1 = @"update tbl_Sandog set D_F_Sndg=@_D_F_Sndg
                                                   where ID_tbl_Sandog=@_ID_tbl_Sandog";
            cmd.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
            cmd.Parameters.AddWithValue("_D_F_Sndg", SqlDbType.Bit).Value = _D_F_Sndg;

            docommand(str1);
            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Removes the row whose ID is _ID_tbl_Sandog. The success check and the clearing of the
        /// parameters follow the same pattern as Insert.
        /// </summary>
        public bool Delete()
        {
            try
            {
                string str1 = @"delete tbl_Sandog where ID_tbl_Sandog=@_ID_tbl_Sandog";

                cmd1.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;

                if (docommand1(str1))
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
        /// Runs the caller's query text through dataselect and then clears cmd's parameters. It
        /// does not call connect itself, unlike the select in tbl_Tankhah_Class.
        /// </summary>
        public DataTable select(string query)
        {

            DataTable dt = new DataTable();


            dt = this.dataselect(query);

            cmd.Parameters.Clear();

            return dt;
        }

        /// <summary>
        /// Both Check methods share these fields, so each one resets Tempp on entry and overwrites
        /// dtSearchhh with its own lookup.
        /// </summary>
        DataTable dtSearchhh = new DataTable();
        double Tempp = 0;
        /// <summary>
        /// Loads the row for _ID_tbl_Sandog and the current fiscal year
        /// GlobalVars.Global_ID_tbl_SalMaly through Proc_tbl_Sandog with Select_By_DA. It returns
        /// true when no row comes back, when M_to_S is not positive, or when Mnd minus M_to_S stays
        /// at zero or above. Example: Mnd 500 and M_to_S 800 give Tempp -300. If Alw_To_Mnus is
        /// false, an error is shown and the method returns false.
        /// </summary>
        public bool Check_Mnd_Sandog_When_Deleting(long ID_tbl_DA)
        {
            Tempp = 0;
            try
            {
                dtSearchhh = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select_By_DA", _ID_tbl_Sandog, GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Sandog_Class");

                if (dtSearchhh.Rows.Count > 0)
                {

                    // double.Parse uses the current culture. Text that does not parse throws and
                    // ends in the catch, which returns false.
                    if (double.Parse(dtSearchhh.Rows[0]["M_to_S"].ToString()) > 0)
                    {
                        Tempp = double.Parse(dtSearchhh.Rows[0]["Mnd"].ToString()) - double.Parse(dtSearchhh.Rows[0]["M_to_S"].ToString());

                        if (Tempp < 0 && !Convert.ToBoolean(dtSearchhh.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            MsgBox.ShowMessage(0, "با حذف رسید دریافت انتخاب شده، صندوقی که پول به آن واریز شده، موجودی صندوق منفی می شود، و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        else if (Tempp < 0 && Convert.ToBoolean(dtSearchhh.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            // Answering Yes returns false. Any other answer falls through to the
                            // final return true.
                            DialogResult result = MsgBox.ShowMessage(0, "با حذف رسید دریافت انتخاب شده، صندوقی که پول به آن واریز شده، موجودی صندوق منفی می شود، و صندوق اجازه موجودی منفی را دارد. آیامایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (result == DialogResult.Yes)
                                return false;
                        }
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception text is shown to the user, and the method reports false.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;

            }

        }


        /// <summary>
        /// Loads the row for the given ID and the current fiscal year with Select2 and subtracts
        /// Mablagh from Mnd. Example: Mnd 1000 and Mablagh 1500 give -500, which is blocked when
        /// Alw_To_Mnus is false. Mablagh 1000 gives exactly 0, which passes with no message.
        /// </summary>
        public bool Check_Mnd_Sandog_Befor_Minus(int ID_tbl_Sandog, double Mablagh)
        {
            Tempp = 0;
            try
            {
                dtSearchhh = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", ID_tbl_Sandog, GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Sandog_Class");
                // Rows are not counted first. An empty result makes Rows[0] throw, and the catch
                // shows that error and returns false.
                Tempp = double.Parse(dtSearchhh.Rows[0]["Mnd"].ToString()) - Mablagh;

                if (Tempp < 0 && !Convert.ToBoolean(dtSearchhh.Rows[0]["Alw_To_Mnus"].ToString()))
                {
                    MsgBox.ShowMessage(0, " موجودی " + dtSearchhh.Rows[0]["Name_Sandog"].ToString() + " منفی می شود. صندوق اجازه موجودی منفی ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                else if (Tempp < 0 && Convert.ToBoolean(dtSearchhh.Rows[0]["Alw_To_Mnus"].ToString()))
                {
                    // Answering Yes returns false. Any other answer falls through to return true.
                    DialogResult result = MsgBox.ShowMessage(0, " موجودی " + dtSearchhh.Rows[0]["Name_Sandog"].ToString() + " منفی می شود. صندوق اجازه موجودی منفی دارد، مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (result == DialogResult.Yes)
                        return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }


    }

}
