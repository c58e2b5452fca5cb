/*
 * Handles the withdraw-from-account grid, the payment total text box and adding a received check
 * to be spent, all on the payment form. After a cell edit in the withdrawal grid, the code
 * normalizes blank cells, validates the amount and fee text and fills in the account code and ID
 * from tbl_Hesab, then calls Calculate_J_PA. The Enter key walks across the visible columns and
 * adds rows through btnAdd_Bardasht_Az_Hesab_Click. Two check methods group the grid rows by
 * account ID and compare the withdrawn totals with each account's balance: one for a new payment,
 * and one for editing a saved payment, where only the increase over the saved sums is tested.
 * Adding a spent check writes three records in a fixed order and appends a grid row, and the
 * handlers share the form fields dtSearch, Tempp and the two error markers.
 */
namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht
    {
        #region private_Section
        /// <summary>
        /// Normalizes the current row after a cell edit: blank text cells become "", a blank fee or
        /// amount becomes "0", the amount and fee are parse-checked, and a chosen account number is
        /// resolved to its code and ID. Errors are reported from the catch block, which reads
        /// Error_From_Mablagh and Error_From_Karmozd to tell which field failed.
        /// </summary>
        private void DGBardasht_Az_Hesab_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // Each of these checks treats null and whitespace-only values alike, so later code
                // can call ToString on the cell without a null check.
                if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value == null || DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value.ToString().Trim() == "")
                    DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value = "";

                if (DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value == null || DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value.ToString().Trim() == "")
                    DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value = "0";

                if (DGBardasht_Az_Hesab["DBank_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value == null || DGBardasht_Az_Hesab["DBank_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value.ToString().Trim() == "")
                    DGBardasht_Az_Hesab["DBank_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value = "";

                if (DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value == null || DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value.ToString().Trim() == "")
                    DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value = "";

                // The marker is set before double.Parse so that, if the parse throws, the catch
                // still sees "Converting_Mablagh" and resets the amount to "0". On success the
                // marker is overwritten with the parsed number and then with "Converted_Mablagh".
                // The parsed value is not written back to the cell. Example: "1,250" loses its
                // comma and parses to 1250.
                if (DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value != null && DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value.ToString().Trim() != string.Empty)
                { Error_From_Mablagh = "Converting_Mablagh"; Error_From_Mablagh = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value.ToString().Replace(",", "").Trim()).ToString(); }
                else
                    DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value = "0";
                Error_From_Mablagh = "Converted_Mablagh";

                // The fee cell uses the same marker pattern as the amount, with Error_From_Karmozd
                // and "Converting_Karmozd".
                if (DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value != null && DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value.ToString().Trim() != string.Empty)
                { Error_From_Karmozd = "Converting_Karmozd"; Error_From_Karmozd = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value.ToString().Replace(",", "").Trim()).ToString(); }
                else
                    DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value = "0";
                Error_From_Karmozd = "Converted_Karmozd";

                // The account cell holds the account number. It is looked up in tbl_Hesab with
                // each single quote doubled, so the number can sit inside the N'...' literal.
                if (DGBardasht_Az_Hesab["cmbHesab_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value != null)
                    if (DGBardasht_Az_Hesab["cmbHesab_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value.ToString() != string.Empty)
                    {
                        dtSearch = hesab_class.select(@"select * from tbl_Hesab 
                                                        where Number_Hesab=N'" + DGBardasht_Az_Hesab["cmbHesab_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value.ToString().Replace("'", "''") + "'");
                        // Only the first matching row is used. If no account matches, Rows[0]
                        // throws; both markers then read "Converted_...", so the catch shows the
                        // exception message.
                        DGBardasht_Az_Hesab["CodeHesab_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                        DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Hesab"].ToString();
                    }

                // Runs only when every step above succeeded; an exception skips it.
                Calculate_J_PA();
            }
            catch (System.Exception ex)
            {
                // The markers show which parse was running when the exception was raised, and the
                // failing cell is reset to "0" after the message.
                if (Error_From_Mablagh == "Converting_Mablagh")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت مبلغ برداشت از حساب نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value = "0";
                }

                if (Error_From_Karmozd == "Converting_Karmozd")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت کارمزد برداشت از حساب نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Value = "0";
                }
                else
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Makes Enter move to the next visible column of the grid. After the last column it wraps
        /// to column 0, adding a row through the add button's handler when needed.
        /// </summary>
        private void DGBardasht_Az_Hesab_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Enter)
            {
                int Col = DGBardasht_Az_Hesab.CurrentCell.ColumnIndex;
                int Raw = DGBardasht_Az_Hesab.CurrentCell.RowIndex;

                // On the last column a row is added first, then focus jumps to column 0 of the row
                // below (Raw + 1).
                if (Col == DGBardasht_Az_Hesab.Columns.Count - 1)
                {
                    btnAdd_Bardasht_Az_Hesab_Click(null, null);
                    DGBardasht_Az_Hesab.CurrentCell = DGBardasht_Az_Hesab[0, Raw + 1];
                }
                else
                {
                    bool Go_First = false;
                    // Scans right from the current column for the first visible one, skipping
                    // hidden columns. When one is found, the target row is one above the current
                    // row unless the current row is 0. Example: on row 3, column 2, with column 3
                    // hidden and column 4 visible, focus moves to column 4 of row 2.
                    for (int i = Col; i < DGBardasht_Az_Hesab.Columns.Count - 1; i++)
                    {
                        if (DGBardasht_Az_Hesab.Columns[i + 1].Visible)
                        {
                            Go_First = true;
                            if (!(Raw - 1 < 0))
                                Raw--;
                            DGBardasht_Az_Hesab.CurrentCell = DGBardasht_Az_Hesab[i + 1, Raw];
                            break;
                        }
                    }
                    // When no visible column remains to the right, a new row is added if this is
                    // the grid's last row, and focus then returns to column 0 of the current row.
                    if (!Go_First)
                    {
                        if (DGBardasht_Az_Hesab.CurrentRow.Index == DGBardasht_Az_Hesab.Rows.Count - 1)
                            btnAdd_Bardasht_Az_Hesab_Click(null, null);
                        DGBardasht_Az_Hesab.CurrentCell = DGBardasht_Az_Hesab[0, DGBardasht_Az_Hesab.CurrentRow.Index];
                    }
                }
            }
        }

        /// <summary>
        /// Reformats the payment total as a grouped whole number each time its text changes, and
        /// puts "0" back when the box is emptied.
        /// </summary>
        private void T_J_PA_H_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (T_J_PA_H.Text != string.Empty)
                {
                    // Commas are stripped before parsing, so text already formatted by an earlier
                    // pass parses again. Example: "12345" and "12,345" both become 12345 and are
                    // shown as "12,345" under a culture whose group separator is a comma.
                    string t_mablagh = T_J_PA_H.Text.Replace(",", "").Trim();

                    T_J_PA_H.Text = string.Format("{0:N0}", double.Parse(t_mablagh.Replace(",", "")));
                    // Setting Text moves the caret, so it is put back at the end of the text for
                    // continued typing.
                    T_J_PA_H.Select(T_J_PA_H.TextLength, 0);
                }
                else T_J_PA_H.Text = "0";
            }
            catch (System.Exception ex)
            {
                // Text that fails to parse, such as letters, shows the exception message and
                // leaves the box as typed.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Save-time balance check. It returns true when no grid account would go below its
        /// balance, or when one would but the account allows a negative balance and the user does
        /// not answer Yes. It returns false otherwise, and also after showing any exception; an
        /// empty grid returns true at once.
        /// </summary>
        private bool Check_Mnd_And_Type_Mnd_Hesab_Bardasht_Az_Hesab_When_Sabt()
        {
            int i = 0, j = 0, t = 0;
            string[,] str;
            int ID_Hes = 0;

            // Tempp is a form field, so it is reset here and is left holding the last computed
            // value when the method returns.
            Tempp = 0;
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (DGBardasht_Az_Hesab.Rows.Count <= 0) return true;

                // str holds one row per distinct account: column 0 is the account ID as text and
                // column 1 its summed amount. t counts the filled rows; unused rows stay "" so
                // later loops can skip them.
                str = new string[DGBardasht_Az_Hesab.Rows.Count, 2];

                for (i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                {
                    str[i, 0] = "";
                    str[i, 1] = "";
                }
                for (i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                {
                    Tempp = 0;
                    // A row whose ID cell is null or not an integer makes this line throw, which
                    // ends the method with false.
                    ID_Hes = int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());

                    // The sum starts at i rather than 0. An account's first row has its lowest
                    // index, so summing from there covers every row of that account; the partial
                    // sums built at that account's later rows are dropped by the Is_Arrived check
                    // below. Example: rows (ID 5, 100), (ID 7, 50), (ID 5, 30) give str = {5,
                    // 130}, {7, 50}.
                    for (j = i; j < DGBardasht_Az_Hesab.Rows.Count; j++)
                    {
                        if (ID_Hes == int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", j].Value.ToString()))
                        {
                            // Amounts are held as formatted text, so commas are removed before
                            // parsing.
                            Tempp += double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", j].Value.ToString().Trim().Replace(",", ""));
                        }
                    }
                    bool Is_Arrived = false;
                    for (int a = 0; a < DGBardasht_Az_Hesab.Rows.Count; a++)
                    {
                        if (str[a, 0] != "")
                            if (int.Parse(str[a, 0]) == ID_Hes)
                                Is_Arrived = true;
                    }
                    if (!Is_Arrived)
                    {
                        str[t, 0] = ID_Hes.ToString();
                        str[t++, 1] = Tempp.ToString();
                    }
                }

                for (i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                {
                    if (str[i, 0] != "")
                    {
                        // Loads the account's row for the current fiscal year through
                        // Proc_tbl_Hesab with the "Select2" action; it supplies the Mnd,
                        // Alw_To_Mnus and Number_Hesab values used below.
                        dt = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", long.Parse(str[i, 0]), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Hesab_Class");

                        // The balance after the withdrawal is Mnd minus the account's grid total.
                        // Example: Mnd 1000 and a total of 1200 give -200.
                        Tempp = double.Parse(dt.Rows[0]["Mnd"].ToString()) - double.Parse(str[i, 1]);
                        // A negative result on an account whose Alw_To_Mnus is false stops the
                        // check with an error naming the account number.
                        if (Tempp < 0 && !System.Convert.ToBoolean(dt.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dt.Rows[0]["Number_Hesab"].ToString() + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            if (Tempp < 0 && System.Convert.ToBoolean(dt.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                // For an account that allows a negative balance, the user is asked
                                // whether to continue. A Yes result makes the method return false;
                                // any other answer moves on to the next account.
                                System.Windows.Forms.DialogResult m = FarsiMessageBox.MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dt.Rows[0]["Number_Hesab"].ToString() + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                if (m == System.Windows.Forms.DialogResult.Yes)
                                    return false;
                            }
                        }
                    }

                }

                return true;
            }
            catch (System.Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Edit-time version of the save check. It groups the grid rows by account in the same way,
        /// but compares each account with what payment ID_tbl_PA1 already withdrew from it, so only
        /// an added amount is tested against the balance. Its return values and exception handling
        /// match the save check.
        /// </summary>
        private bool Check_Mnd_And_Type_Mnd_Hesab_Kartkhan_Bardasht_Az_Hesab_When_Editing()
        {
            int i = 0, j = 0, t = 0;
            string[,] str;
            int ID_Hes = 0;
            Tempp = 0;
            bool ok = false;
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                // Sums this payment's saved withdrawals per account for the current fiscal year.
                // An empty grid passes.
                dtSearch = PA_class.select("select sum(Mablag_PA_H) as sumAmount,ID_tbl_Hesab from tbl_PA_H where ID_tbl_PA=" + ID_tbl_PA1 + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " group by ID_tbl_Hesab");
                if (DGBardasht_Az_Hesab.Rows.Count <= 0) return true;

                // Same grouping as in the save check: str holds each distinct account ID and its
                // grid total, and unused rows are left "".
                str = new string[DGBardasht_Az_Hesab.Rows.Count, 2];
                for (i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                {
                    str[i, 0] = "";
                    str[i, 1] = "";
                }
                for (i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                {
                    Tempp = 0;
                    ID_Hes = int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());

                    for (j = i; j < DGBardasht_Az_Hesab.Rows.Count; j++)
                    {
                        if (ID_Hes == int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", j].Value.ToString()))
                        {
                            Tempp += double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", j].Value.ToString().Trim().Replace(",", ""));
                        }
                    }
                    bool Is_Arrived = false;
                    for (int a = 0; a < DGBardasht_Az_Hesab.Rows.Count; a++)
                    {
                        if (str[a, 0] != "")
                            if (int.Parse(str[a, 0]) == ID_Hes)
                                Is_Arrived = true;
                    }
                    if (!Is_Arrived)
                    {
                        str[t, 0] = ID_Hes.ToString();
                        str[t++, 1] = Tempp.ToString();
                    }
                }
                for (i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                {
                    if (str[i, 0] != "")
                    {
                        ok = false;
                        // Searches the saved sums for this account; ok records whether the account
                        // was already part of the saved payment.
                        for (j = 0; j < dtSearch.Rows.Count; j++)
                        {
                            if (int.Parse(str[i, 0]) == int.Parse(dtSearch.Rows[j]["ID_tbl_Hesab"].ToString()))
                            {
                                ok = true;
                                // Only a grid total larger than the saved sum is checked; an equal
                                // or smaller total needs no balance test.
                                if (double.Parse(str[i, 1]) > double.Parse(dtSearch.Rows[j]["sumAmount"].ToString()))
                                {
                                    // The increase is computed as saved minus new, which is
                                    // negative here, and made positive on the next step. Example:
                                    // saved 100 and grid 150 give -50, then 50; with Mnd 30 the
                                    // result is 30 - 50 = -20, which triggers the checks below.
                                    Tempp = double.Parse(dtSearch.Rows[j]["sumAmount"].ToString()) - double.Parse(str[i, 1]);
                                    dt = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", long.Parse(str[i, 0]), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Hesab_Class");

                                    if (Tempp < 0) Tempp = System.Math.Abs(Tempp);

                                    Tempp = double.Parse(dt.Rows[0]["Mnd"].ToString()) - Tempp;
                                    // Follows the same rule as at save: a negative result with
                                    // Alw_To_Mnus false fails; a negative result with it true asks
                                    // the user, and Yes returns false.
                                    if (Tempp < 0 && !System.Convert.ToBoolean(dt.Rows[0]["Alw_To_Mnus"].ToString()))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dt.Rows[0]["Number_Hesab"].ToString() + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        if (Tempp < 0 && System.Convert.ToBoolean(dt.Rows[0]["Alw_To_Mnus"].ToString()))
                                        {
                                            System.Windows.Forms.DialogResult m = FarsiMessageBox.MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dt.Rows[0]["Number_Hesab"].ToString() + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                            if (m == System.Windows.Forms.DialogResult.Yes)
                                                return false;
                                        }
                                    }
                                }
                            }
                        }
                        // An account this payment did not withdraw from before is checked against
                        // its whole grid total, as in the save check.
                        if (!ok)
                        {
                            dt = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", long.Parse(str[i, 0]), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Hesab_Class");

                            Tempp = double.Parse(dt.Rows[0]["Mnd"].ToString()) - double.Parse(str[i, 1]);
                            if (Tempp < 0 && !System.Convert.ToBoolean(dt.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dt.Rows[0]["Number_Hesab"].ToString() + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else
                            {
                                if (Tempp < 0 && System.Convert.ToBoolean(dt.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    System.Windows.Forms.DialogResult m = FarsiMessageBox.MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dt.Rows[0]["Number_Hesab"].ToString() + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                    if (m == System.Windows.Forms.DialogResult.Yes)
                                        return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Lets the user pick a received check to spend on this payment, then records it. The code
        /// writes a Khrj_Ch record, then a V_Khrj_Ch transaction record, then the check's spent
        /// flag, and adds a row to DgKhrj_Ch. Calculate_J_PA runs whether or not a check was
        /// chosen.
        /// </summary>
        private void btnAdd_Kharj_Check_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The search dialog reports its choice through Global_ID_tbl. Resetting it to "0"
                // first lets a dialog closed without a choice be told apart from a selection.
                ClassLayer.GlobalVars.Global_Search_Str = "";
                ClassLayer.GlobalVars.Global_ID_tbl = "0";
                Search_Select.frmSearch_Select_DChek_To_Kharj frm_Search = new Search_Select.frmSearch_Select_DChek_To_Kharj();
                frm_Search.ShowDialog();

                if (ClassLayer.GlobalVars.Global_ID_tbl != "0")
                {
                    // The selected ID goes through long.Parse before it is concatenated into the
                    // filter, so only a number reaches the SQL text; a non-numeric value throws
                    // into the catch.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Darayft_Ch", "Load_List_DCh_To_Khrj", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND ID_tbl_Daryaft_Chek=" + long.Parse(ClassLayer.GlobalVars.Global_ID_tbl.Trim()).ToString(), "frmSearch_Select_DChek_To_Kharj");

                    // The row is filled by position, with the delete image in its image column.
                    // The new record's ID_tbl_Khrj_Ch is written into this row after the insert
                    // below.
                    DgKhrj_Ch.Rows.Add("", dtSearch.Rows[0]["Shomare_Chek"].ToString(), dtSearch.Rows[0]["Name_TarafHesab"].ToString(), dtSearch.Rows[0]["Code_TarafHesab"].ToString(), dtSearch.Rows[0]["Mablagh_Chek"].ToString(), dtSearch.Rows[0]["Dt_D_Chek"].ToString(), dtSearch.Rows[0]["Dt_S_Chek"].ToString(), dtSearch.Rows[0]["rdoPersian_V_Ch"].ToString(), pictureDel.Image, dtSearch.Rows[0]["ID_tbl_DA"].ToString(), dtSearch.Rows[0]["ID_tbl_Daryaft_Chek"].ToString(), "0", "False");

                    Khrj_Ch_class._ID_tbl_DA = long.Parse(dtSearch.Rows[0]["ID_tbl_DA"].ToString());        //_ID_tbl_DA
                    Khrj_Ch_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[0]["ID_tbl_Daryaft_Chek"].ToString()); //_ID_tbl_Daryaft_Chek 
                    Khrj_Ch_class._ID_tbl_PA = 0;       //_ID_tbl_PA
                    Khrj_Ch_class._Is_Final_Reg = false;
                    Khrj_Ch_class._Trans_Frm_Old_Khrj_Ch = false;
                    Khrj_Ch_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // The insert must run before the next query, which reads back the new record's
                    // ID.
                    Khrj_Ch_class.Insert();

                    // وارد کردن اطلاعات در جدول تراکنش خرج چک
                    dtSearch = Khrj_Ch_class.select("select ID_tbl_Khrj_Ch from tbl_Khrj_Ch where ID_tbl_Users=" + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_Khrj_Ch desc");

                    // The newest tbl_Khrj_Ch row for this user and fiscal year, ordered by ID
                    // descending, is taken as the one just inserted. Its ID is stored in the grid
                    // row added above, which is the last row.
                    DgKhrj_Ch["ID_tbl_Khrj_Ch", DgKhrj_Ch.Rows.Count - 1].Value = dtSearch.Rows[0]["ID_tbl_Khrj_Ch"].ToString();

                    // The transaction record is linked to that ID and stamped with the current
                    // date, converted to the Shamsi calendar, and the time as HH:mm:ss. The two
                    // account codes are fixed values.
                    V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_Khrj_Ch"].ToString());
                    V_Khrj_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch = "110302001";      //_Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch
                    V_Khrj_Ch_class._Code_Hesab_Sarfasl_Moein_V_Khrj_Ch = "110302";     //_Code_Hesab_Sarfasl_Moein_V_Khrj_Ch
                    V_Khrj_Ch_class._Dat_V_Khrj_Ch = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);                //_Dat_V_Khrj_Ch
                    V_Khrj_Ch_class._Tim_V_Khrj_Ch = System.DateTime.Now.ToString("HH:mm:ss");        //_Tim_V_Khrj_Ch
                    V_Khrj_Ch_class._rdoEnglish_V_Khrj_Ch = "rdoKhrj_Shode";   //_rdoEnglish_V_Khrj_Ch 
                    V_Khrj_Ch_class._rdoPersian_V_Khrj_Ch = "خرج به طرفحساب";      //_rdoPersian_V_Khrj_Ch 
                    V_Khrj_Ch_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    V_Khrj_Ch_class._Trans_Frm_Old = false;
                    V_Khrj_Ch_class.Insert();

                    // The check's ID is read back from the grid row added above, and
                    // Update_Is_Khrj_Ch stores the spent flag for that check.
                    daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(DgKhrj_Ch["ID_tbl_Daryaft_Chek", DgKhrj_Ch.Rows.Count - 1].Value.ToString());
                    daryaft_Chek_class._Is_Khrj_Ch = true;
                    daryaft_Chek_class.Update_Is_Khrj_Ch();
                }

                Calculate_J_PA();
            }
            catch (System.Exception ex)
            {
                // Any failure in the sequence shows the exception message. Records written by
                // earlier steps stay in place, since this handler does not remove them.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
