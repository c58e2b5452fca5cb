/*
 * Stores, changes, deletes and reads rows of tbl_Hesab, and checks bank balances before money
 * leaves an account. Callers first set the public fields, then call a method; the method binds
 * those fields as named parameters on the shared command inherited from DataAccessLayer. Plain
 * methods wrap each statement in connect()/docommand()/disconnect() on cmd. The _Taransaction
 * methods use cmd1 and docommand1 and report success as a bool, without opening or closing
 * anything themselves. The two check methods read the balance through the Proc_tbl_Hesab procedure
 * for the fiscal year in GlobalVars.Global_ID_tbl_SalMaly, and warn or ask the user through
 * FarsiMessageBox before letting an operation drive it below zero.
 */
using DataLayer;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ClassLayer.Amaliyat_Paye
{
    /// <summary>
    /// One instance serves as a reusable row buffer plus command runner; since every method reads
    /// the current field values, set all fields a statement uses before calling it, including ones
    /// left from an earlier call.
    /// </summary>
    public class tbl_Hesab_Class : DataAccessLayer
    {
        #region " Properites "

        /// <summary>
        /// Key of the row; read by Update, Delete and the narrow update methods, but neither
        /// written by Insert nor filled from its result.
        /// </summary>
        public int _ID_tbl_Hesab;
        //---------------
        public int _ID_tbl_Bank;
        public int _ID_tbl_BanchBank;
        public int _ID_tbl_TypeHesab;
        public string _Date_Hesab;
        public string _Number_Hesab;
        public string _SH_K_Hesab;
        public string _Shb_Hesab;
        public string _NameSaheb_Hesab;
        /// <summary>
        /// Sent to the Alw_To_Mnus bit column; the balance checks below read that column back to
        /// decide between a hard stop and a question when a balance would go negative.
        /// </summary>
        public bool _Alw_To_Mnus;
        public string _Desc_Hesab;
        public bool _is_Kartkhan_Hesab;
        public string _Serial_Kartkhan_Hesab;
        public string _Port_Kartkhan_Hesab;
        /// <summary>
        /// Only the two insert methods send this column; Update and Update_Taransaction leave the
        /// stored value as it is.
        /// </summary>
        public long _Parent_ID_tbl_Sarfasl;
        /// <summary>
        /// Like _Parent_ID_tbl_Sarfasl, written only on insert and never changed by the update
        /// methods.
        /// </summary>
        public string _Code_Hesab_Sarfasl_Tafsil_Hesab;
        /// <summary>
        /// Held as a double but bound to a parameter tagged Decimal; it can be rewritten alone
        /// through Update_Aval_Mnd_Hesab or its transaction form.
        /// </summary>
        public double _Aval_Mnd;
        public bool _State;
        public int _ID_tbl_Users;
        //---------------

        #endregion

        #region " CRUD Operations "
        public void Insert()
        {
            // Opens the connection before parameters are added so docommand runs cmd against it;
            // disconnect closes it at the end of the method.
            connect();
            // The column list names eighteen columns and leaves out ID_tbl_Hesab, so the row key
            // does not come from _ID_tbl_Hesab.
            string query = @"insert into tbl_Hesab(ID_tbl_Bank,
                                                   ID_tbl_BanchBank,
                                                   ID_tbl_TypeHesab,
                                                   Date_Hesab,
                                                   Number_Hesab,
                                                   SH_K_Hesab,
                                                   Shb_Hesab,
                                                   NameSaheb_Hesab,
                                                   Alw_To_Mnus,
                                                   Desc_Hesab,
                                                   is_Kartkhan_Hesab,
                                                   Serial_Kartkhan_Hesab,
                                                   Port_Kartkhan_Hesab,
                                                   Parent_ID_tbl_Sarfasl, 
                                                   Code_Hesab_Sarfasl_Tafsil_Hesab,
                                                   Aval_Mnd,
                                                   State,
                                                   ID_tbl_Users) 
                                                   values(@_ID_tbl_Bank,
                                                   @_ID_tbl_BanchBank,
                                                   @_ID_tbl_TypeHesab,
                                                   @_Date_Hesab,
                                                   @_Number_Hesab,
                                                   @_SH_K_Hesab,
                                                   @_Shb_Hesab,
                                                   @_NameSaheb_Hesab,
                                                   @_Alw_To_Mnus,
                                                   @_Desc_Hesab,
                                                   @_is_Kartkhan_Hesab,
                                                   @_Serial_Kartkhan_Hesab,
                                                   @_Port_Kartkhan_Hesab,
                                                   @_Parent_ID_tbl_Sarfasl,
                                                   @_Code_Hesab_Sarfasl_Tafsil_Hesab,
                                                   @_Aval_Mnd,
                                                   @_State,
                                                   @_ID_tbl_Users)";
            // AddWithValue takes the SqlDbType as the parameter's first value, and .Value then
            // replaces it with the field; names must match the @_ placeholders in the query text.
            cmd.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;
            cmd.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;
            cmd.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;
            cmd.Parameters.AddWithValue("_Date_Hesab", SqlDbType.NVarChar).Value = _Date_Hesab;
            cmd.Parameters.AddWithValue("_Number_Hesab", SqlDbType.NVarChar).Value = _Number_Hesab;
            cmd.Parameters.AddWithValue("_SH_K_Hesab", SqlDbType.NVarChar).Value = _SH_K_Hesab;
            cmd.Parameters.AddWithValue("_Shb_Hesab", SqlDbType.NVarChar).Value = _Shb_Hesab;
            cmd.Parameters.AddWithValue("_NameSaheb_Hesab", SqlDbType.NVarChar).Value = _NameSaheb_Hesab;
            cmd.Parameters.AddWithValue("_Alw_To_Mnus", SqlDbType.Bit).Value = _Alw_To_Mnus;
            cmd.Parameters.AddWithValue("_Desc_Hesab", SqlDbType.NVarChar).Value = _Desc_Hesab;
            cmd.Parameters.AddWithValue("_is_Kartkhan_Hesab", SqlDbType.Bit).Value = _is_Kartkhan_Hesab;
            cmd.Parameters.AddWithValue("_Serial_Kartkhan_Hesab", SqlDbType.NVarChar).Value = _Serial_Kartkhan_Hesab;
            cmd.Parameters.AddWithValue("_Port_Kartkhan_Hesab", SqlDbType.NVarChar).Value = _Port_Kartkhan_Hesab;
            cmd.Parameters.AddWithValue("_Parent_ID_tbl_Sarfasl", SqlDbType.BigInt).Value = _Parent_ID_tbl_Sarfasl;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Hesab", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Hesab;
            cmd.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            // docommand executes the query with the parameters collected on cmd.
            docommand(query);
            // Clearing matters because cmd is shared: without it the next method would add a
            // second parameter of the same name to the leftovers.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites every editable column of the row whose key is _ID_tbl_Hesab;
        /// Parent_ID_tbl_Sarfasl and Code_Hesab_Sarfasl_Tafsil_Hesab are not in the SET list and
        /// keep their stored values.
        /// </summary>
        public void Update()
        {
            connect();
            // If no row has this key the statement changes nothing and no error is raised by the
            // SQL itself.
            string query = @"update tbl_Hesab set ID_tbl_Bank=@_ID_tbl_Bank,
                                                   ID_tbl_BanchBank=@_ID_tbl_BanchBank,
                                                   ID_tbl_TypeHesab=@_ID_tbl_TypeHesab,
                                                   Date_Hesab=@_Date_Hesab,
                                                   Number_Hesab=@_Number_Hesab,
                                                   SH_K_Hesab=@_SH_K_Hesab,
                                                   Shb_Hesab=@_Shb_Hesab,
                                                   NameSaheb_Hesab=@_NameSaheb_Hesab,
                                                   Alw_To_Mnus=@_Alw_To_Mnus,
                                                   Desc_Hesab=@_Desc_Hesab,
                                                   is_Kartkhan_Hesab=@_is_Kartkhan_Hesab,
                                                   Serial_Kartkhan_Hesab=@_Serial_Kartkhan_Hesab,
                                                   Port_Kartkhan_Hesab=@_Port_Kartkhan_Hesab,
                                                   Aval_Mnd=@_Aval_Mnd,
                                                   State=@_State,
                                                   ID_tbl_Users=@_ID_tbl_Users
                                                   where ID_tbl_Hesab=@_ID_tbl_Hesab";
            // The key parameter is added first, but order does not matter here because parameters
            // are matched by name, not position.
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;
            cmd.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;
            cmd.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;
            cmd.Parameters.AddWithValue("_Date_Hesab", SqlDbType.NVarChar).Value = _Date_Hesab;
            cmd.Parameters.AddWithValue("_Number_Hesab", SqlDbType.NVarChar).Value = _Number_Hesab;
            cmd.Parameters.AddWithValue("_SH_K_Hesab", SqlDbType.NVarChar).Value = _SH_K_Hesab;
            cmd.Parameters.AddWithValue("_Shb_Hesab", SqlDbType.NVarChar).Value = _Shb_Hesab;
            cmd.Parameters.AddWithValue("_NameSaheb_Hesab", SqlDbType.NVarChar).Value = _NameSaheb_Hesab;
            cmd.Parameters.AddWithValue("_Alw_To_Mnus", SqlDbType.Bit).Value = _Alw_To_Mnus;
            cmd.Parameters.AddWithValue("_Desc_Hesab", SqlDbType.NVarChar).Value = _Desc_Hesab;
            cmd.Parameters.AddWithValue("_is_Kartkhan_Hesab", SqlDbType.Bit).Value = _is_Kartkhan_Hesab;
            cmd.Parameters.AddWithValue("_Serial_Kartkhan_Hesab", SqlDbType.NVarChar).Value = _Serial_Kartkhan_Hesab;
            cmd.Parameters.AddWithValue("_Port_Kartkhan_Hesab", SqlDbType.NVarChar).Value = _Port_Kartkhan_Hesab;
            cmd.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only Aval_Mnd of one row, so a caller can adjust the stored opening amount
        /// without resending the other fields.
        /// </summary>
        public void Update_Aval_Mnd_Hesab()
        {
            connect();
            string query = @"update tbl_Hesab set Aval_Mnd=@_Aval_Mnd where ID_tbl_Hesab=@_ID_tbl_Hesab";
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Sets Number_Hesab only when the row matches both _ID_tbl_Hesab and _ID_tbl_Bank; if the
        /// bank differs, zero rows change and the method still completes normally.
        /// </summary>
        public void Update_By_ID_tbl_Bank()
        {
            connect();
            string query = @"update tbl_Hesab set Number_Hesab=@_Number_Hesab
                                                   where ID_tbl_Hesab=@_ID_tbl_Hesab AND ID_tbl_Bank=@_ID_tbl_Bank";
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;
            cmd.Parameters.AddWithValue("_Number_Hesab", SqlDbType.NVarChar).Value = _Number_Hesab;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Same pattern as Update_By_ID_tbl_Bank but the second condition is on ID_tbl_BanchBank.
        /// </summary>
        public void Update_By_ID_tbl_BanchBank()
        {
            connect();
            string query = @"update tbl_Hesab set Number_Hesab=@_Number_Hesab
                                                   where ID_tbl_Hesab=@_ID_tbl_Hesab AND ID_tbl_BanchBank=@_ID_tbl_BanchBank";
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;
            cmd.Parameters.AddWithValue("_Number_Hesab", SqlDbType.NVarChar).Value = _Number_Hesab;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Same pattern again with the extra condition on ID_tbl_TypeHesab; only Number_Hesab is
        /// written.
        /// </summary>
        public void Update_By_ID_ID_tbl_TypeHesab()
        {
            connect();
            string query = @"update tbl_Hesab set Number_Hesab=@_Number_Hesab
                                                   where ID_tbl_Hesab=@_ID_tbl_Hesab AND ID_tbl_TypeHesab=@_ID_tbl_TypeHesab";
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;
            cmd.Parameters.AddWithValue("_Number_Hesab", SqlDbType.NVarChar).Value = _Number_Hesab;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the single row whose key equals _ID_tbl_Hesab; other fields are ignored.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_Hesab where ID_tbl_Hesab=@_ID_tbl_Hesab";
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs complete SQL text supplied by the caller, with no parameters of its own, and hands
        /// back whatever dataselect returns; the balance check below builds its query strings and
        /// passes them here.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dtResult = new DataTable();
            connect();
            // The empty DataTable created above is replaced by the table dataselect returns.
            dtResult = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dtResult;
        }

        /// <summary>
        /// Scratch tables shared by the two check methods; each call overwrites them, so their
        /// contents only reflect the latest query.
        /// </summary>
        private DataTable dtSearchh = new DataTable();
        private DataTable dtSearchh1 = new DataTable();
        private DataTable dtTempp = new DataTable();
        DataTable dtHesabb = new DataTable();
        //----------
        private double Tempp = 0;
        /// <summary>
        /// Returns true when taking Mablagh out of account ID_tbl_Hesab may go ahead. Example: Mnd
        /// 500 and Mablagh 500 give 0, not below zero, so true with no message; Mnd 500 and Mablagh
        /// 700 give -200, which leads to one of the two dialogs below.
        /// </summary>
        public bool Check_Mnd_Bank_Befor_Minus(int ID_tbl_Hesab, double Mablagh)
        {
            // Tempp is a field shared with Check_Mnd_Bank_Kartkhan_Havale, so it is reset here
            // instead of relying on a value left by the other method.
            Tempp = 0;
            try
            {
                // The Select2 action of Proc_tbl_Hesab is expected to return one row for this
                // account and fiscal year holding Mnd, Alw_To_Mnus and Number_Hesab; an empty
                // result makes Rows[0] throw, which lands in the catch and returns false.
                dtSearchh = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", ID_tbl_Hesab, GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Hesab_Class");
                // Balance after the withdrawal; double.Parse of the cell's ToString also throws
                // into the catch if Mnd is null in the database.
                Tempp = double.Parse(dtSearchh.Rows[0]["Mnd"].ToString()) - Mablagh;
                // Convert.ToBoolean on the string form accepts "True" or "False" in any case; any
                // other text throws and is handled by the catch.
                if (Tempp < 0 && (!Convert.ToBoolean(dtSearchh.Rows[0]["Alw_To_Mnus"].ToString())))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " موجودی " + dtSearchh.Rows[0]["Number_Hesab"].ToString() + " منفی می شود. حساب بانکی اجازه موجودی منفی ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Reached only when the account allows a negative balance; the user is asked, and
                // the dialog's default button is the second one.
                if (Tempp < 0 && Convert.ToBoolean(dtSearchh.Rows[0]["Alw_To_Mnus"].ToString()))
                {
                    DialogResult msg = FarsiMessageBox.MsgBox.ShowMessage(0, " موجودی "+ dtSearchh.Rows[0]["Number_Hesab"].ToString() +" منفی می شود. حساب بانکی اجازه موجودی منفی دارد، مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // A DialogResult.Yes answer returns false; any other answer falls through to
                    // return true.
                    if (msg == DialogResult.Yes)
                        return false;
                }
                // Reached when the new balance is zero or above, or when the question above did
                // not end in DialogResult.Yes.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing row or an unparsable cell, is shown as its
                // message and treated as a refusal.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        //------------------
        public bool Check_Mnd_Bank_Kartkhan_Havale(long ID_tbl_DA)
        {
            // Checks, for document ID_tbl_DA, every bank account that received money through rows
            // of tbl_DA_K and tbl_DA_H, and returns false if taking those amounts back would push
            // any such account below zero where that is not allowed, or the user gives the Yes
            // answer to the question. The amounts per account are summed first, then each
            // account's balance is compared against its sum.
            int Ctrl_index = 0;
            int Ctrl_index1 = 0;
            int Ctrl_index2 = 0;
            // Two columns per slot: account id and that account's summed amount, both kept as
            // strings; an empty id marks an unused slot.
            string[,] dtTempp1;
            int Id_hesab = 0;
            Tempp = 0;
            string Where = "";
            try
            {
                // ID_tbl_DA is a long, so the concatenated query contains only digits; this table
                // lists the K-side rows of the document with their account.
                dtSearchh = select(@"select ID_tbl_DA_K,ID_tbl_Hesab from tbl_DA_K where ID_tbl_DA=" + ID_tbl_DA);
                // Same for the H-side rows; the two tables together decide which accounts are
                // checked.
                dtSearchh1 = select(@"select ID_tbl_DA_H,ID_tbl_Hesab from tbl_DA_H where ID_tbl_DA=" + ID_tbl_DA);
                // One slot per row of both tables is the most that can be filled, because each
                // loop below writes at most one slot per row.
                dtTempp1 = new string[dtSearchh.Rows.Count + dtSearchh1.Rows.Count, 2];
                // Every slot starts as an empty string so the later != "" tests can tell used
                // slots from unused ones.
                for (Ctrl_index = 0; Ctrl_index < dtSearchh.Rows.Count + dtSearchh1.Rows.Count; Ctrl_index++)
                {
                    dtTempp1[Ctrl_index, 0] = "";
                    dtTempp1[Ctrl_index, 1] = "";
                }
                Ctrl_index = 0;
                // First pass: one slot per K row, so an account named in several K rows gets
                // several slots holding the same total.
                while (Ctrl_index < dtSearchh.Rows.Count)
                {
                    Tempp = 0;
                    // The account of the current K row; all rows of both tables with the same
                    // account are summed for it.
                    Id_hesab = int.Parse(dtSearchh.Rows[Ctrl_index]["ID_tbl_Hesab"].ToString());
                    // Each matching K row triggers a separate Select_By_DA_K call filtered by that
                    // row's ID_tbl_DA_K, whose first row supplies Mablag_DA_K.
                    for (Ctrl_index1 = 0; Ctrl_index1 < dtSearchh.Rows.Count; Ctrl_index1++)
                    {
                        if (Id_hesab == int.Parse(dtSearchh.Rows[Ctrl_index1]["ID_tbl_Hesab"].ToString()))
                        {
                            // The filter is built as text from a parsed long, then passed to
                            // Factors as the where clause argument.
                            Where = "where tbl_DA_K.ID_tbl_DA_K=" + long.Parse(dtSearchh.Rows[Ctrl_index1]["ID_tbl_DA_K"].ToString());
                            dtTempp = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select_By_DA_K", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "tbl_Hesab_Class");
                            Tempp += double.Parse(dtTempp.Rows[0]["Mablag_DA_K"].ToString());
                        }
                    }
                    // H rows for the same account are added too, so the stored total covers both
                    // kinds of row for that account.
                    for (Ctrl_index1 = 0; Ctrl_index1 < dtSearchh1.Rows.Count; Ctrl_index1++)
                    {
                        if (Id_hesab == int.Parse(dtSearchh1.Rows[Ctrl_index1]["ID_tbl_Hesab"].ToString()))
                        {
                            Where = "where ID_tbl_DA_H=" + long.Parse(dtSearchh1.Rows[Ctrl_index1]["ID_tbl_DA_H"].ToString());
                            dtTempp = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select_By_DA_H", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "tbl_Hesab_Class");
                            Tempp += double.Parse(dtTempp.Rows[0]["Mablag_DA_H"].ToString());
                        }
                    }
                    // Ctrl_index2 is the next free slot and is shared by both passes; the
                    // post-increment on the next line moves it on after the amount is written.
                    dtTempp1[Ctrl_index2, 0] = Id_hesab.ToString();
                    dtTempp1[Ctrl_index2++, 1] = Tempp.ToString();
                    Ctrl_index++;
                }
                Ctrl_index = 0;
                // Second pass over H rows, adding only accounts the first pass or an earlier H row
                // has not stored. Example: K rows (account 5, 100) and (5, 50), H rows (7, 30) and
                // (5, 20): the first pass stores [5,170] twice, this pass adds [7,30] and skips
                // account 5, leaving the fourth slot empty.
                while (Ctrl_index < dtSearchh1.Rows.Count)
                {
                    Tempp = 0;
                    Id_hesab = int.Parse(dtSearchh1.Rows[Ctrl_index]["ID_tbl_Hesab"].ToString());
                    // Sums H amounts first and then K amounts; the order does not change the
                    // total.
                    for (Ctrl_index1 = 0; Ctrl_index1 < dtSearchh1.Rows.Count; Ctrl_index1++)
                    {
                        if (Id_hesab == int.Parse(dtSearchh1.Rows[Ctrl_index1]["ID_tbl_Hesab"].ToString()))
                        {
                            Where = "where ID_tbl_DA_H=" + long.Parse(dtSearchh1.Rows[Ctrl_index1]["ID_tbl_DA_H"].ToString());
                            dtTempp = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select_By_DA_H", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "tbl_Hesab_Class");
                            Tempp += double.Parse(dtTempp.Rows[0]["Mablag_DA_H"].ToString());
                        }
                    }
                    // K rows for the same account complete the total; for an account already
                    // stored the result is computed but discarded by the test below.
                    for (Ctrl_index1 = 0; Ctrl_index1 < dtSearchh.Rows.Count; Ctrl_index1++)
                    {
                        if (Id_hesab == int.Parse(dtSearchh.Rows[Ctrl_index1]["ID_tbl_Hesab"].ToString()))
                        {
                            Where = "where tbl_DA_K.ID_tbl_DA_K=" + long.Parse(dtSearchh.Rows[Ctrl_index1]["ID_tbl_DA_K"].ToString());
                            dtTempp = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select_By_DA_K", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "tbl_Hesab_Class");
                            Tempp += double.Parse(dtTempp.Rows[0]["Mablag_DA_K"].ToString());
                        }
                    }
                    // Set to true when any used slot already holds this account id, which keeps
                    // H-side accounts unique in the array.
                    bool Temppp = false;
                    for (int ctrl = 0; ctrl < dtSearchh.Rows.Count + dtSearchh1.Rows.Count; ctrl++)
                    {
                        if (dtTempp1[ctrl, 0] != "")
                            if (int.Parse(dtTempp1[ctrl, 0]) == Id_hesab)
                                Temppp = true;
                    }
                    // Only a new account takes the next free slot; otherwise Ctrl_index2 stays
                    // where it is.
                    if (!Temppp)
                    {
                        dtTempp1[Ctrl_index2, 0] = Id_hesab.ToString();
                        dtTempp1[Ctrl_index2++, 1] = Tempp.ToString();
                    }
                    Ctrl_index++;
                }
                Ctrl_index = 0;
                // Final pass over all slots, comparing each stored account's current balance with
                // its summed amount; repeated slots for one account repeat the same check.
                while (Ctrl_index < dtSearchh.Rows.Count + dtSearchh1.Rows.Count)
                {
                    // Unused slots, left when accounts repeat, are skipped.
                    if (dtTempp1[Ctrl_index, 0] != "")
                    {
                        // Reads the account's current balance through the same Select2 action used
                        // by Check_Mnd_Bank_Befor_Minus.
                        dtTempp = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(dtTempp1[Ctrl_index, 0]), GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Hesab_Class");
                        // With the earlier example, if account 5 has Mnd 160 the result is 160 -
                        // 170 = -10, which is below zero.
                        Tempp = double.Parse(dtTempp.Rows[0]["Mnd"].ToString()) - double.Parse(dtTempp1[Ctrl_index, 1]);
                        // A negative result on an account that does not allow it stops the whole
                        // check at once with a warning naming the account number.
                        if (Tempp < 0 && (!Convert.ToBoolean(dtTempp.Rows[0]["Alw_To_Mnus"].ToString())))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "با حذف رسید دریافت انتخاب شده، حساب  " + dtTempp.Rows[0]["Number_Hesab"].ToString() + "  که توسط حواله و یا کارتخوان به آن حساب پول واریز شده است، موجودی این حساب منفی می شود. و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // A negative result on an account that allows it asks the user; a
                        // DialogResult.Yes answer returns false at once, any other answer moves on
                        // to the next slot.
                        if (Tempp < 0 && Convert.ToBoolean(dtTempp.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            DialogResult msg = FarsiMessageBox.MsgBox.ShowMessage(0, "با حذف رسید دریافت انتخاب شده، حساب  " + dtTempp.Rows[0]["Number_Hesab"].ToString() + "  که توسط حواله و یا کارتخوان به آن حساب پول واریز شده است، موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیامایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (msg == DialogResult.Yes)
                                return false;
                        }
                    }
                    Ctrl_index++;
                }
                // Reached only after every used slot passed, or the user gave an answer other than
                // Yes to each question.
                return true;
            }
            catch (Exception ex)
            {
                // Failures such as an empty result table or a value that does not parse are shown
                // and reported as false.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion

        #region " Transaction CRUD Operations "
        /// <summary>
        /// Same insert as Insert, but run through cmd1 and docommand1 with no connect or
        /// disconnect, so cmd1 must already be ready when this is called; the return value is what
        /// docommand1 reported.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                // Identical column list to Insert, so a column added to one insert must be added
                // to both.
                string query = @"insert into tbl_Hesab(ID_tbl_Bank,
                                                   ID_tbl_BanchBank,
                                                   ID_tbl_TypeHesab,
                                                   Date_Hesab,
                                                   Number_Hesab,
                                                   SH_K_Hesab,
                                                   Shb_Hesab,
                                                   NameSaheb_Hesab,
                                                   Alw_To_Mnus,
                                                   Desc_Hesab,
                                                   is_Kartkhan_Hesab,
                                                   Serial_Kartkhan_Hesab,
                                                   Port_Kartkhan_Hesab,
                                                   Parent_ID_tbl_Sarfasl, 
                                                   Code_Hesab_Sarfasl_Tafsil_Hesab,
                                                   Aval_Mnd,
                                                   State,
                                                   ID_tbl_Users) 
                                                   values(@_ID_tbl_Bank,
                                                   @_ID_tbl_BanchBank,
                                                   @_ID_tbl_TypeHesab,
                                                   @_Date_Hesab,
                                                   @_Number_Hesab,
                                                   @_SH_K_Hesab,
                                                   @_Shb_Hesab,
                                                   @_NameSaheb_Hesab,
                                                   @_Alw_To_Mnus,
                                                   @_Desc_Hesab,
                                                   @_is_Kartkhan_Hesab,
                                                   @_Serial_Kartkhan_Hesab,
                                                   @_Port_Kartkhan_Hesab,
                                                   @_Parent_ID_tbl_Sarfasl,
                                                   @_Code_Hesab_Sarfasl_Tafsil_Hesab,
                                                   @_Aval_Mnd,
                                                   @_State,
                                                   @_ID_tbl_Users)";
                // Parameters go onto cmd1, kept apart from cmd used by the plain methods.
                cmd1.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;
                cmd1.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;
                cmd1.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;
                cmd1.Parameters.AddWithValue("_Date_Hesab", SqlDbType.NVarChar).Value = _Date_Hesab;
                cmd1.Parameters.AddWithValue("_Number_Hesab", SqlDbType.NVarChar).Value = _Number_Hesab;
                cmd1.Parameters.AddWithValue("_SH_K_Hesab", SqlDbType.NVarChar).Value = _SH_K_Hesab;
                cmd1.Parameters.AddWithValue("_Shb_Hesab", SqlDbType.NVarChar).Value = _Shb_Hesab;
                cmd1.Parameters.AddWithValue("_NameSaheb_Hesab", SqlDbType.NVarChar).Value = _NameSaheb_Hesab;
                cmd1.Parameters.AddWithValue("_Alw_To_Mnus", SqlDbType.Bit).Value = _Alw_To_Mnus;
                cmd1.Parameters.AddWithValue("_Desc_Hesab", SqlDbType.NVarChar).Value = _Desc_Hesab;
                cmd1.Parameters.AddWithValue("_is_Kartkhan_Hesab", SqlDbType.Bit).Value = _is_Kartkhan_Hesab;
                cmd1.Parameters.AddWithValue("_Serial_Kartkhan_Hesab", SqlDbType.NVarChar).Value = _Serial_Kartkhan_Hesab;
                cmd1.Parameters.AddWithValue("_Port_Kartkhan_Hesab", SqlDbType.NVarChar).Value = _Port_Kartkhan_Hesab;
                cmd1.Parameters.AddWithValue("_Parent_ID_tbl_Sarfasl", SqlDbType.BigInt).Value = _Parent_ID_tbl_Sarfasl;
                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Hesab", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Hesab;
                cmd1.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;
                cmd1.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                // Parameters are cleared on both the success and the failure branch so the next
                // call on cmd1 starts empty.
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
            catch (System.Exception ex1)
            {
                // An exception is turned into false without a message, so the caller decides what
                // to do with the whole batch of statements.
                return false;
            }
        }

        /// <summary>
        /// Transaction form of Update; it also leaves Parent_ID_tbl_Sarfasl and
        /// Code_Hesab_Sarfasl_Tafsil_Hesab untouched.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                // SET list matches Update; keep the two in step when columns change.
                string query = @"update tbl_Hesab set ID_tbl_Bank=@_ID_tbl_Bank,
                                                   ID_tbl_BanchBank=@_ID_tbl_BanchBank,
                                                   ID_tbl_TypeHesab=@_ID_tbl_TypeHesab,
                                                   Date_Hesab=@_Date_Hesab,
                                                   Number_Hesab=@_Number_Hesab,
                                                   SH_K_Hesab=@_SH_K_Hesab,
                                                   Shb_Hesab=@_Shb_Hesab,
                                                   NameSaheb_Hesab=@_NameSaheb_Hesab,
                                                   Alw_To_Mnus=@_Alw_To_Mnus,
                                                   Desc_Hesab=@_Desc_Hesab,
                                                   is_Kartkhan_Hesab=@_is_Kartkhan_Hesab,
                                                   Serial_Kartkhan_Hesab=@_Serial_Kartkhan_Hesab,
                                                   Port_Kartkhan_Hesab=@_Port_Kartkhan_Hesab,
                                                   Aval_Mnd=@_Aval_Mnd,
                                                   State=@_State,
                                                   ID_tbl_Users=@_ID_tbl_Users
                                                   where ID_tbl_Hesab=@_ID_tbl_Hesab";
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;
                cmd1.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;
                cmd1.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;
                cmd1.Parameters.AddWithValue("_Date_Hesab", SqlDbType.NVarChar).Value = _Date_Hesab;
                cmd1.Parameters.AddWithValue("_Number_Hesab", SqlDbType.NVarChar).Value = _Number_Hesab;
                cmd1.Parameters.AddWithValue("_SH_K_Hesab", SqlDbType.NVarChar).Value = _SH_K_Hesab;
                cmd1.Parameters.AddWithValue("_Shb_Hesab", SqlDbType.NVarChar).Value = _Shb_Hesab;
                cmd1.Parameters.AddWithValue("_NameSaheb_Hesab", SqlDbType.NVarChar).Value = _NameSaheb_Hesab;
                cmd1.Parameters.AddWithValue("_Alw_To_Mnus", SqlDbType.Bit).Value = _Alw_To_Mnus;
                cmd1.Parameters.AddWithValue("_Desc_Hesab", SqlDbType.NVarChar).Value = _Desc_Hesab;
                cmd1.Parameters.AddWithValue("_is_Kartkhan_Hesab", SqlDbType.Bit).Value = _is_Kartkhan_Hesab;
                cmd1.Parameters.AddWithValue("_Serial_Kartkhan_Hesab", SqlDbType.NVarChar).Value = _Serial_Kartkhan_Hesab;
                cmd1.Parameters.AddWithValue("_Port_Kartkhan_Hesab", SqlDbType.NVarChar).Value = _Port_Kartkhan_Hesab;
                cmd1.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;
                cmd1.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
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
            catch (System.Exception ex1)
            {
                return false;
            }
        }

        /// <summary>
        /// Transaction form of Update_Aval_Mnd_Hesab, writing only Aval_Mnd for _ID_tbl_Hesab.
        /// </summary>
        public bool Update_Aval_Mnd_Hesab_Taransaction()
        {
            try
            {
                string query = @"update tbl_Hesab set Aval_Mnd=@_Aval_Mnd where ID_tbl_Hesab=@_ID_tbl_Hesab";
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;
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
            catch (System.Exception ex1)
            {
                return false;
            }
        }

        /// <summary>
        /// Transaction form of Update_By_ID_tbl_Bank; returns docommand1's result, even when the
        /// bank condition matches no row.
        /// </summary>
        public bool Update_By_ID_tbl_Bank_Taransaction()
        {
            try
            {
                string query = @"update tbl_Hesab set Number_Hesab=@_Number_Hesab
                                                   where ID_tbl_Hesab=@_ID_tbl_Hesab AND ID_tbl_Bank=@_ID_tbl_Bank";
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;
                cmd1.Parameters.AddWithValue("_Number_Hesab", SqlDbType.NVarChar).Value = _Number_Hesab;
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
            catch (System.Exception ex1)
            {
                return false;
            }
        }

        /// <summary>
        /// Transaction form of Update_By_ID_tbl_BanchBank, with the same two-key condition.
        /// </summary>
        public bool Update_By_ID_tbl_BanchBank_Taransaction()
        {
            try
            {
                string query = @"update tbl_Hesab set Number_Hesab=@_Number_Hesab
                                                   where ID_tbl_Hesab=@_ID_tbl_Hesab AND ID_tbl_BanchBank=@_ID_tbl_BanchBank";
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;
                cmd1.Parameters.AddWithValue("_Number_Hesab", SqlDbType.NVarChar).Value = _Number_Hesab;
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
            catch (System.Exception ex1)
            {
                return false;
            }
        }

        /// <summary>
        /// Transaction form of Update_By_ID_ID_tbl_TypeHesab, with the same two-key condition.
        /// </summary>
        public bool Update_By_ID_ID_tbl_TypeHesab_Taransaction()
        {
            try
            {
                string query = @"update tbl_Hesab set Number_Hesab=@_Number_Hesab
                                                   where ID_tbl_Hesab=@_ID_tbl_Hesab AND ID_tbl_TypeHesab=@_ID_tbl_TypeHesab";
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;
                cmd1.Parameters.AddWithValue("_Number_Hesab", SqlDbType.NVarChar).Value = _Number_Hesab;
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
            catch (System.Exception ex1)
            {
                return false;
            }
        }

        /// <summary>
        /// Transaction form of Delete, removing the row keyed by _ID_tbl_Hesab through cmd1.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Hesab where ID_tbl_Hesab=@_ID_tbl_Hesab";
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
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
            catch (System.Exception ex1)
            {
                return false;
            }
        }

        /// <summary>
        /// Query counterpart of select for the transaction path: runs caller-built SQL through
        /// dataselect1 and never opens or closes a connection.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dtResult = new DataTable();
            // Clearing cmd1 afterwards keeps this read from leaving parameters behind for the next
            // transaction statement.
            dtResult = dataselect1(query);
            cmd1.Parameters.Clear();
            return dtResult;
        }
        #endregion
    }
}
