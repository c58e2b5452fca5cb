/*
 * Reads and writes rows of tbl_Sarfasl, the account tree, along two paths inherited from
 * DataAccessLayer. The plain methods work on cmd: each opens its own connection, runs one
 * statement and disconnects. The _Taransaction methods work on cmd1 inside a transaction that the
 * caller has already opened and will end. The public fields hold the row being written, and each
 * method reads only the fields its statement names, so callers set those fields before the call.
 * The delete-time balance check is separate from the rest: it reads a voucher's rows, fetches cash
 * box and bank balances through GlobalVars, and may stop or question the user.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataLayer;
using FarsiMessageBox;

namespace ClassLayer.Amaliyat_Paye
{
    /// <summary>
    /// Data access for the chart of accounts in tbl_Sarfasl. Code_Parent_Sarfasl holds the parent
    /// row's ID and Code_Level_Sarfasl the level (1 group, 2 ledger, 3 subsidiary, 4 detail).
    /// </summary>
    public class tbl_Sarfasl_Class : DataAccessLayer
    {
        /// <summary>
        /// Key of the row that Update, Update_Name_Hesab_Sarfasl, Delete and both _Taransaction
        /// updates match on. Insert never reads it.
        /// </summary>
        public long _ID_tbl_Sarfasl;
        /// <summary>
        /// The text fields start as "", so an Insert that leaves one unset sends an empty string
        /// rather than a database NULL.
        /// </summary>
        public string _Name_Hesab_Sarfasl = "";
        public string _Code_Hesab_Sarfasl = "";
        public string _Code_Self_Hesab_Sarfasl = "";
        public string _Mahiyat_Hesab_Sarfasl = "";
        /// <summary>
        /// Only Insert writes this field, and it sends it as text. Left unset, it goes in as "0".
        /// </summary>
        public long _Code_Parent_Sarfasl;
        /// <summary>
        /// Only Insert writes this field. Left unset, it inserts level 0, which lies outside the 1
        /// to 4 range described for the tree.
        /// </summary>
        public int _Code_Level_Sarfasl;
        /// <summary>
        /// Only Insert writes both flags. Update and the name-only update leave the stored values
        /// unchanged.
        /// </summary>
        public bool _User_Allow_ToDelete;
        public bool _Tafsir_Pazir;

        /// <summary>
        /// The ID is assigned by the table; callers read it back by name and code.
        /// </summary>
        public void Insert()
        {
            // connect opens the connection, and docommand then runs the text on cmd with the
            // parameters added below. The parameters are cleared afterwards so the next call on
            // this object starts with an empty cmd. Clear and disconnect run only when docommand
            // returns normally.
            connect();
            string query = @"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,
                                                           Code_Hesab_Sarfasl,
                                                           Code_Self_Hesab_Sarfasl,
                                                           Mahiyat_Hesab_Sarfasl,
                                                           Code_Parent_Sarfasl,
                                                           Code_Level_Sarfasl,
                                                           User_Allow_ToDelete,
                                                           Tafsir_Pazir) 
                                                           values(@_Name_Hesab_Sarfasl,
                                                           @_Code_Hesab_Sarfasl,
                                                           @_Code_Self_Hesab_Sarfasl,
                                                           @_Mahiyat_Hesab_Sarfasl,
                                                           @_Code_Parent_Sarfasl,
                                                           @_Code_Level_Sarfasl,
                                                           @_User_Allow_ToDelete,
                                                           @_Tafsir_Pazir)";
            // AddWithValue receives an SqlDbType as its value here, and the assignment replaces
            // it. The parameter type therefore follows the field: a string gives NVarChar and a
            // bool gives Bit.
            cmd.Parameters.AddWithValue("_Name_Hesab_Sarfasl", SqlDbType.NVarChar).Value = _Name_Hesab_Sarfasl;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl;
            cmd.Parameters.AddWithValue("_Code_Self_Hesab_Sarfasl", SqlDbType.NVarChar).Value = _Code_Self_Hesab_Sarfasl;
            cmd.Parameters.AddWithValue("_Mahiyat_Hesab_Sarfasl", SqlDbType.NVarChar).Value = _Mahiyat_Hesab_Sarfasl;
            // The parent key is sent as its decimal text through ToString, so a parent ID of 12
            // arrives as "12".
            cmd.Parameters.AddWithValue("_Code_Parent_Sarfasl", SqlDbType.NVarChar).Value = _Code_Parent_Sarfasl.ToString();
            cmd.Parameters.AddWithValue("_Code_Level_Sarfasl", SqlDbType.Int).Value = _Code_Level_Sarfasl;
            cmd.Parameters.AddWithValue("_User_Allow_ToDelete", SqlDbType.Bit).Value = _User_Allow_ToDelete;
            cmd.Parameters.AddWithValue("_Tafsir_Pazir", SqlDbType.Bit).Value = _Tafsir_Pazir;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites name and nature only; the code and place in the tree stay as they are.
        /// </summary>
        public void Update()
        {
            // Matches by key alone. An update whose key matches no row changes nothing.
            connect();
            string query = @"update tbl_Sarfasl set Name_Hesab_Sarfasl=@_Name_Hesab_Sarfasl,
                                                           Mahiyat_Hesab_Sarfasl=@_Mahiyat_Hesab_Sarfasl
                                                           where ID_tbl_Sarfasl=@_ID_tbl_Sarfasl";
            cmd.Parameters.AddWithValue("_Name_Hesab_Sarfasl", SqlDbType.NVarChar).Value = _Name_Hesab_Sarfasl;
            cmd.Parameters.AddWithValue("_Mahiyat_Hesab_Sarfasl", SqlDbType.NVarChar).Value = _Mahiyat_Hesab_Sarfasl;
            cmd.Parameters.AddWithValue("_ID_tbl_Sarfasl", SqlDbType.BigInt).Value = _ID_tbl_Sarfasl;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Renames one account by key and leaves its nature, code and place in the tree unchanged.
        /// </summary>
        public void Update_Name_Hesab_Sarfasl()
        {
            connect();
            string query = @"update tbl_Sarfasl set Name_Hesab_Sarfasl=@_Name_Hesab_Sarfasl
                                                           where ID_tbl_Sarfasl=@_ID_tbl_Sarfasl";
            cmd.Parameters.AddWithValue("_Name_Hesab_Sarfasl", SqlDbType.NVarChar).Value = _Name_Hesab_Sarfasl;
            cmd.Parameters.AddWithValue("_ID_tbl_Sarfasl", SqlDbType.BigInt).Value = _ID_tbl_Sarfasl;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// The statement names only this one key. Rows whose Code_Parent_Sarfasl holds this ID are
        /// not mentioned in it.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = "delete from tbl_Sarfasl where ID_tbl_Sarfasl=@_ID_tbl_Sarfasl";
            cmd.Parameters.AddWithValue("_ID_tbl_Sarfasl", SqlDbType.BigInt).Value = _ID_tbl_Sarfasl;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs caller-built SQL text as it stands, on its own connection, through dataselect. No
        /// parameters are added here, so every value must already be in the text. The empty
        /// DataTable created first is replaced by dataselect's result.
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
        /// Transactional twin of Update on cmd1; false tells the caller to roll back.
        /// </summary>
        public bool Update_Taransaction()
        {
            // Nothing here connects or disconnects. cmd1 must already be bound to the open
            // connection and transaction, and the caller ends that transaction.
            try
            {
                string query = @"update tbl_Sarfasl set Name_Hesab_Sarfasl=@_Name_Hesab_Sarfasl,
                                                           Mahiyat_Hesab_Sarfasl=@_Mahiyat_Hesab_Sarfasl
                                                           where ID_tbl_Sarfasl=@_ID_tbl_Sarfasl";
                cmd1.Parameters.AddWithValue("_Name_Hesab_Sarfasl", SqlDbType.NVarChar).Value = _Name_Hesab_Sarfasl;
                cmd1.Parameters.AddWithValue("_Mahiyat_Hesab_Sarfasl", SqlDbType.NVarChar).Value = _Mahiyat_Hesab_Sarfasl;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarfasl", SqlDbType.BigInt).Value = _ID_tbl_Sarfasl;
                // On either outcome the parameters are cleared so the shared cmd1 is empty for the
                // next statement in the same transaction. If an exception is thrown instead, the
                // catch returns false with no message and the parameters stay on cmd1.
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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Name-only twin of Update_Name_Hesab_Sarfasl on cmd1. It follows the same rules as
        /// Update_Taransaction: true when docommand1 reports success, and false on its failure or
        /// on any exception.
        /// </summary>
        public bool Update_Name_Hesab_Sarfasl_Taransaction()
        {
            try
            {
                string query = @"update tbl_Sarfasl set Name_Hesab_Sarfasl=@_Name_Hesab_Sarfasl
                                                           where ID_tbl_Sarfasl=@_ID_tbl_Sarfasl";
                cmd1.Parameters.AddWithValue("_Name_Hesab_Sarfasl", SqlDbType.NVarChar).Value = _Name_Hesab_Sarfasl;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarfasl", SqlDbType.BigInt).Value = _ID_tbl_Sarfasl;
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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads through cmd1, so the query sees the uncommitted rows of the current transaction.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            // No connection is opened or closed here, and no parameters are added. The caller must
            // have cmd1 set up, and the query text must carry its own values.
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }

        /// <summary>
        /// Run before a voucher is deleted. dtOld_S1 holds the voucher's rows (Name_tbl_Self_Hesab_S2,
        /// ID_tbl_Self_Hesab_S2, Bedehkar_S2, Bestankar_S2). Rows are summed per cash box
        /// (tbl_Sandog) and per bank account (tbl_Hesab); where the voucher put money in (debit
        /// over credit), deleting it takes that money out again, so the stored balance "Mnd" less
        /// that net must not turn negative. A negative result blocks the delete when "Alw_To_Mnus"
        /// is false and asks the user when it is true (Yes stops, as in the other balance checks).
        /// Returns true when the delete may go on.
        /// </summary>
        public bool Check_Mnd_And_Type_Mnd_Hesab_Sandog_When_Deleting(DataTable dtOld_S1)
        {
            // Tempp first holds one account's net for the voucher and later the balance that would
            // be left after removing that net.
            int i = 0;
            int k = 0;
            double Bedehkar = 0;
            double Bestankar = 0;
            double Tempp = 0;
            string Name_tbl = "";
            string ID_tbl = "";
            bool Counted = false;
            DataTable dtProc = new DataTable();
            try
            {
                for (i = 0; i < dtOld_S1.Rows.Count; i++)
                {
                    Name_tbl = dtOld_S1.Rows[i]["Name_tbl_Self_Hesab_S2"].ToString();
                    // Name and ID are compared as text, so every row for the same account must
                    // carry the same ID text to be grouped together.
                    ID_tbl = dtOld_S1.Rows[i]["ID_tbl_Self_Hesab_S2"].ToString();
                    if (Name_tbl != "tbl_Sandog" && Name_tbl != "tbl_Hesab")
                        continue;

                    // An account already summed at an earlier row of the same voucher is skipped.
                    Counted = false;
                    for (k = 0; k < i; k++)
                        if (dtOld_S1.Rows[k]["Name_tbl_Self_Hesab_S2"].ToString() == Name_tbl && dtOld_S1.Rows[k]["ID_tbl_Self_Hesab_S2"].ToString() == ID_tbl)
                            Counted = true;
                    if (Counted)
                        continue;

                    Bedehkar = 0;
                    Bestankar = 0;
                    // Starting at i is enough, because an earlier row for this account would
                    // already have caused a skip. Example: rows tbl_Sandog 5 with debit 300 and
                    // tbl_Sandog 5 with credit 100 give Bedehkar 300 and Bestankar 100.
                    for (k = i; k < dtOld_S1.Rows.Count; k++)
                    {
                        if (dtOld_S1.Rows[k]["Name_tbl_Self_Hesab_S2"].ToString() == Name_tbl && dtOld_S1.Rows[k]["ID_tbl_Self_Hesab_S2"].ToString() == ID_tbl)
                        {
                            // double.Parse follows the current culture. A null amount turns into
                            // "" through ToString and cannot be parsed, so the catch shows the
                            // error and the delete is refused.
                            Bedehkar += double.Parse(dtOld_S1.Rows[k]["Bedehkar_S2"].ToString());
                            Bestankar += double.Parse(dtOld_S1.Rows[k]["Bestankar_S2"].ToString());
                        }
                    }

                    // Only money the voucher put into the account comes out again on delete.
                    Tempp = Bedehkar - Bestankar;
                    // In the example Tempp is 200. A net of 0, or a credit surplus, can only raise
                    // the balance when the voucher is deleted, so no check is needed for it.
                    if (Tempp <= 0)
                        continue;

                    string Name_Hesab_Sandog;
                    if (Name_tbl == "tbl_Sandog")
                    {
                        // Fetches the cash box for the fiscal year in
                        // GlobalVars.Global_ID_tbl_SalMaly and reads only the first row returned.
                        // An empty result, or an ID too large for int.Parse, throws, and the catch
                        // turns that into a refusal.
                        dtProc = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(ID_tbl), GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Sarfasl_Class");
                        Name_Hesab_Sandog = " صندوق " + dtProc.Rows[0]["Name_Sandog"].ToString();
                    }
                    else
                    {
                        dtProc = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(ID_tbl), GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Sarfasl_Class");
                        Name_Hesab_Sandog = " حساب " + dtProc.Rows[0]["Number_Hesab"].ToString();
                    }

                    // Continuing the example, a stored Mnd of 150 less the net of 200 leaves -50.
                    Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) - Tempp;
                    // Alw_To_Mnus is read as text and parsed with Convert.ToBoolean, so it must
                    // come back as True or False. When the balance goes negative and the flag is
                    // false, the check ends at that first account.
                    if (Tempp < 0 && !Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                    {
                        MsgBox.ShowMessage(0, "با حذف سند، موجودی" + Name_Hesab_Sandog + " منفی می شود، و اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else if (Tempp < 0 && Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                    {
                        DialogResult result = MsgBox.ShowMessage(0, "با حذف سند، موجودی" + Name_Hesab_Sandog + " منفی می شود، و اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // Any answer other than Yes moves on to the next account, so one voucher
                        // can raise several questions.
                        if (result == DialogResult.Yes)
                            return false;
                    }
                }
                // Reached when no account would go negative, when every question was answered with
                // something other than Yes, or when the voucher has no cash box or bank rows.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as an unparsable amount or a missing balance row, is shown
                // to the user and treated as a refusal.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
