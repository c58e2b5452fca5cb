/*
 * Checks whether the voucher lines in the DGS2 grid would drive a cash box (rows named tbl_Sandog)
 * or a bank account (rows named tbl_Hesab) below zero, with one check for a first save and one for
 * an edit. Both checks total each account's debit and credit lines from the grid. They then fetch
 * the account's current balance "Mnd" and its "Alw_To_Mnus" flag through a "Select2" procedure
 * call for the current fiscal year, and work out the balance after the voucher. A negative result
 * gives a warning and returns false when the flag is off. When the flag is on, a Yes/No question
 * is shown, and a Yes answer also returns false. The edit check first reads this voucher's stored
 * tbl_S2 sums, so the old lines are taken out before the grid lines are applied. Both methods
 * reuse the form fields Tempp, Bedehkar_S2_Str and Bestankar_S2_Str, and the edit check also fills
 * arr1, arr2 and dtSearch.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : Form
    {
        /// <summary>
        /// Returns true only when no cash box or bank account that the grid draws on would end up
        /// negative, or when every negative case was allowed and not answered with Yes. It is one
        /// pass for cash boxes and then one pass for bank accounts. Each pass groups grid rows by
        /// account ID and table name, using the "Chek_Mnd_Sandog_Bank" cell as a per-row "already
        /// counted" mark.
        /// </summary>
        private bool Check_Mnd_And_Type_Mnd_Bank_Sandog_When_Sabt()
        {
            int i = 0;
            int k = 0;
            // Tempp and the two sum fields are form-level fields shared with the edit check, so
            // they are reset here and not relied on from an earlier call.
            Tempp = 0;
            Bedehkar_S2_Str = 0;
            Bestankar_S2_Str = 0;
            DataTable dtProc = new DataTable();
            try
            {
                #region حالت صندوق
                // Clears the counted mark on every row first; the grouping loops below skip any
                // row still marked "1" from a previous call.
                for (i = 0; i < DGS2.Rows.Count; i++)
                    DGS2.Rows[i].Cells["Chek_Mnd_Sandog_Bank"].Value = "0";
                // For each unmarked cash-box row, the inner loop gathers every later row for the
                // same box, so each box is checked once, at its first row.
                for (i = 0; i < DGS2.Rows.Count; i++)
                {
                    // The sums are reset per row, so a row that is not a cash box, or was already
                    // counted, leaves both at zero and the check below is skipped.
                    Tempp = 0;
                    Bedehkar_S2_Str = 0;
                    Bestankar_S2_Str = 0;
                    if (DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString() == "tbl_Sandog" &&
                        DGS2.Rows[i].Cells["Chek_Mnd_Sandog_Bank"].Value.ToString() == "0")
                    {
                        // The scan starts at i itself, so the current row is included in its own
                        // group; earlier rows cannot match, because a match would already have
                        // marked this row.
                        for (k = i; k < DGS2.Rows.Count; k++)
                        {
                            if (DGS2.Rows[k].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString() == DGS2.Rows[i].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString() &&
                                DGS2.Rows[k].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString() == DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString())
                            {
                                // Amounts may carry thousands separators, so commas and spaces are
                                // stripped before parsing; a cell that still does not parse throws
                                // and ends in the catch block.
                                Bedehkar_S2_Str = Bedehkar_S2_Str + double.Parse(DGS2.Rows[k].Cells["Bedehkar_S2"].Value.ToString().Trim().Replace(",", ""));
                                Bestankar_S2_Str = Bestankar_S2_Str + double.Parse(DGS2.Rows[k].Cells["Bestankar_S2"].Value.ToString().Trim().Replace(",", ""));
                                // Marking each grouped row stops it from starting a second group
                                // when the outer loop reaches it later.
                                DGS2.Rows[k].Cells["Chek_Mnd_Sandog_Bank"].Value = "1";
                            }
                        }
                    }
                    // A group whose debit and credit both total zero cannot change the balance, so
                    // no database lookup is made for it.
                    if (Bedehkar_S2_Str > 0 || Bestankar_S2_Str > 0)
                    {
                        // Debit minus credit is the net the voucher adds to the box; only a net of
                        // zero or less, that is money taken out, can make the balance negative.
                        Tempp = Bedehkar_S2_Str - Bestankar_S2_Str;
                        if (Tempp <= 0)
                        {
                            Tempp = Math.Abs(Tempp);
                            // Looks up the box by the ID on row i, the first row of the group, for
                            // the current fiscal year; the first row of the result supplies "Mnd",
                            // "Alw_To_Mnus" and "Name_Sandog", and an empty result throws on
                            // Rows[0] and lands in the catch.
                            dtProc = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(DGS2.Rows[i].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad");
                            // The balance after saving is the stored balance minus the amount
                            // taken out. For example, debit 0 and credit 300 on a box holding 200
                            // gives 200 - 300 = -100, which triggers the checks below.
                            Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) - Tempp;
                            // A box that may not go negative blocks the save outright with a
                            // warning naming the box.
                            if (Tempp < 0 && !Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " با برداشت مبلغ از صندوق " + dtProc.Rows[0]["Name_Sandog"].ToString() + "  موجودی این صندوق منفی می شود، و صندوق اجازه موجودی منفی را ندارد",
                                                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else if (Tempp < 0 && Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                // When negative balances are allowed, the user is asked, with the
                                // second button as the default.
                                DialogResult result;
                                result = FarsiMessageBox.MsgBox.ShowMessage(0, " با برداشت مبلغ از صندوق " + dtProc.Rows[0]["Name_Sandog"].ToString() + "  موجودی این صندوق منفی می شود، و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید",
                                                                "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                                                                MessageBoxOptions.RightAlign);
                                // A Yes answer stops the check with false; any other answer lets
                                // the loop go on to the next box.
                                if (result == DialogResult.Yes)
                                    return false;
                            }
                        }
                    }
                }
                #endregion

                #region حالت حساب بانکی
                // Same grouping as the cash-box pass, applied to bank-account rows. Cash-box rows
                // were marked during the first pass, but that does not matter here, because only
                // tbl_Hesab rows are grouped and those rows are still marked "0".
                for (i = 0; i < DGS2.Rows.Count; i++)
                {
                    Tempp = 0;
                    Bedehkar_S2_Str = 0;
                    Bestankar_S2_Str = 0;
                    if (DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString() == "tbl_Hesab" &&
                        DGS2.Rows[i].Cells["Chek_Mnd_Sandog_Bank"].Value.ToString() == "0")
                    {
                        for (k = i; k < DGS2.Rows.Count; k++)
                        {
                            if (DGS2.Rows[k].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString() == DGS2.Rows[i].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString() &&
                                DGS2.Rows[k].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString() == DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString())
                            {
                                Bedehkar_S2_Str = Bedehkar_S2_Str + double.Parse(DGS2.Rows[k].Cells["Bedehkar_S2"].Value.ToString().Trim().Replace(",", ""));
                                Bestankar_S2_Str = Bestankar_S2_Str + double.Parse(DGS2.Rows[k].Cells["Bestankar_S2"].Value.ToString().Trim().Replace(",", ""));
                                DGS2.Rows[k].Cells["Chek_Mnd_Sandog_Bank"].Value = "1";
                            }
                        }
                    }
                    // Same rule as for cash boxes: only a group whose net takes money out of the
                    // account is checked against the stored balance.
                    if (Bedehkar_S2_Str > 0 || Bestankar_S2_Str > 0)
                    {
                        Tempp = Bedehkar_S2_Str - Bestankar_S2_Str;
                        if (Tempp <= 0)
                        {
                            Tempp = Math.Abs(Tempp);
                            // The bank lookup uses Proc_tbl_Hesab, and its result row supplies
                            // "Number_Hesab" for the messages in place of a box name.
                            dtProc = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(DGS2.Rows[i].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad");
                            Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) - Tempp;
                            // With 500 in the account and a net withdrawal of 700, Tempp becomes
                            // -200; the save is then blocked or questioned depending on
                            // "Alw_To_Mnus".
                            if (Tempp < 0 && !Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dtProc.Rows[0]["Number_Hesab"].ToString() + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد",
                                                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else if (Tempp < 0 && Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                DialogResult result;
                                result = FarsiMessageBox.MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dtProc.Rows[0]["Number_Hesab"].ToString() + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید",
                                                                "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                                                                MessageBoxOptions.RightAlign);
                                // As with cash boxes, Yes returns false and any other answer
                                // continues to the next account.
                                if (result == DialogResult.Yes)
                                    return false;
                            }
                        }
                    }
                }
                #endregion
                // Reached only when every cash-box and bank group passed or was allowed to go
                // negative without a Yes answer.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a non-numeric amount, a null cell value or an empty
                // lookup result, is shown to the user and treated as a failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// The edit-mode version of the check. It totals the grid per account into arr1 (bank) and
        /// arr2 (cash). It then compares each total with the stored tbl_S2 sums of the voucher
        /// being edited and applies only the difference to the current balance. The Yes/No rules
        /// are the same as in the save check.
        /// </summary>
        private bool Check_Mnd_And_Type_Mnd_Bank_Sandog_When_Editing()
        {
            Tempp = 0;
            int i = 0;
            int r1 = -1;
            int r2 = -1;
            int r = 0;
            Boolean f = false;
            Boolean f1 = false;
            Bestankar_S2_Str = 0;
            Bedehkar_S2_Str = 0;
            double Bestankar_Sand = 0;
            double Bedehkar_Sand = 0;
            DataTable dtProc = new DataTable();
            try
            {
                // Reads this voucher's currently stored totals per account, limited to the current
                // fiscal year, to bank and cash rows, and to rows whose Comb_S2 and
                // Trans_Frm_Old_V_Ch are both 'False'; grouping by ID and name gives at most one
                // row per account.
                dtSearch = s1_class.select(@"select sum(Bedehkar_S2) as Sum_Bedehkar_S2,
                                             sum(Bestankar_S2) as Sum_Bestankar_S2,
                                             ID_tbl_Self_Hesab_S2,
                                             Name_tbl_Self_Hesab_S2 
                                             from tbl_S2 
                                             where ID_tbl_S1=" + _ID_tbl_S1.ToString() + @" and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @" and(tbl_S2.Comb_S2=N'False')AND(tbl_S2.Trans_Frm_Old_V_Ch=N'False')AND(Name_tbl_Self_Hesab_S2=N'tbl_Hesab' or Name_tbl_Self_Hesab_S2=N'tbl_Sandog')
                                                group by ID_tbl_Self_Hesab_S2,Name_tbl_Self_Hesab_S2");
                #region عملیات برای حساب بانکی

                // Each slot n holds the account ID at [n,0,0], the debit total at [n,0,1] and the
                // credit total at [n,1,0]; [n,1,1] is not used. There is one slot per grid row,
                // which is enough because each row adds at most one new account.
                arr1 = new string[DGS2.Rows.Count, 2, 2];

                for (i = 0; i < DGS2.Rows.Count; i++)
                {
                    // An empty string marks an unused slot; the search and check loops below rely
                    // on this.
                    arr1[i, 0, 0] = "";
                    arr1[i, 0, 1] = "";
                    arr1[i, 1, 0] = "";
                }
                #endregion
                #region عملیات برای صندوق
                // arr2 has the same layout as arr1, but holds cash-box totals.
                arr2 = new string[DGS2.Rows.Count, 2, 2];

                for (i = 0; i < DGS2.Rows.Count; i++)
                {
                    arr2[i, 0, 0] = "";
                    arr2[i, 0, 1] = "";
                    arr2[i, 1, 0] = "";
                }
                #endregion
                // Builds the per-account totals one grid row at a time; the four sums are reset
                // each row, so they hold only this row's amount.
                for (i = 0; i < DGS2.Rows.Count; i++)
                {
                    Bestankar_S2_Str = 0;
                    Bedehkar_S2_Str = 0;
                    Bestankar_Sand = 0;
                    Bedehkar_Sand = 0;

                    // r is the account ID of this row and becomes the key that is searched for in
                    // arr1 or arr2.
                    r = int.Parse(DGS2.Rows[i].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString());
                    if(r == int.Parse(DGS2.Rows[i].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString()))
                    {
                        if (DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString() == "tbl_Hesab")
                        {
                            // Only one side of a row is counted: the credit if it is positive,
                            // otherwise the debit if that is positive. Unlike the save check, the
                            // amounts are parsed without stripping commas.
                            if (double.Parse(DGS2.Rows[i].Cells["Bestankar_S2"].Value.ToString()) > 0)
                                Bestankar_S2_Str = Bestankar_S2_Str + double.Parse(DGS2.Rows[i].Cells["Bestankar_S2"].Value.ToString());
                            else if (double.Parse(DGS2.Rows[i].Cells["Bedehkar_S2"].Value.ToString()) > 0)
                                Bedehkar_S2_Str = Bedehkar_S2_Str + double.Parse(DGS2.Rows[i].Cells["Bedehkar_S2"].Value.ToString());

                        }
                        else if (DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString() == "tbl_Sandog")
                        {
                            if (double.Parse(DGS2.Rows[i].Cells["Bestankar_S2"].Value.ToString()) > 0)
                                Bestankar_Sand = Bestankar_Sand + double.Parse(DGS2.Rows[i].Cells["Bestankar_S2"].Value.ToString());
                            else if (double.Parse(DGS2.Rows[i].Cells["Bedehkar_S2"].Value.ToString()) > 0)
                                Bedehkar_Sand = Bedehkar_Sand + double.Parse(DGS2.Rows[i].Cells["Bedehkar_S2"].Value.ToString());

                        }
                    }
                    // For bank rows, arr1 is searched for a slot that already holds this ID, and
                    // the row's amounts are added to it.
                    if (DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString() == "tbl_Hesab")
                    {
                        f = false;
                        for (int kk = 0; kk < DGS2.Rows.Count; kk++)
                        {
                            {
                                if (arr1[kk, 0, 0] != "")
                                    if (int.Parse(arr1[kk, 0, 0]) == r)
                                    {
                                        f = true;
                                        // Totals are kept as strings, so each addition parses the
                                        // stored text, adds the row amount and writes the result
                                        // back.
                                        arr1[kk, 0, 1] = (double.Parse(arr1[kk, 0, 1]) + Bedehkar_S2_Str).ToString();
                                        arr1[kk, 1, 0] = (double.Parse(arr1[kk, 1, 0]) + Bestankar_S2_Str).ToString();
                                    }
                            }
                        }
                        // When no slot holds the ID yet, the next free slot is taken. r1 starts at
                        // -1, so the first bank account goes into slot 0 and slots fill from 0
                        // upward with no gaps.
                        if (!f)
                        {
                            // For example, bank rows for accounts 7, 9 and 7 fill slot 0 with 7,
                            // slot 1 with 9, and then add the third row into slot 0.
                            r1 = r1 + 1;
                            arr1[r1, 0, 0] = r.ToString();
                            arr1[r1, 0, 1] = Bedehkar_S2_Str.ToString();
                            arr1[r1, 1, 0] = Bestankar_S2_Str.ToString();
                        }
                    }
                    else if (DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString() == "tbl_Sandog")
                    {
                        // The cash-box branch does the same with arr2, f1 and r2.
                        f1 = false;
                        for (int kk = 0; kk < DGS2.Rows.Count; kk++)
                        {
                            {
                                if (arr2[kk, 0, 0] != "")
                                    if (int.Parse(arr2[kk, 0, 0]) == r)
                                    {
                                        f1 = true;
                                        arr2[kk, 0, 1] = (double.Parse(arr2[kk, 0, 1]) + Bedehkar_Sand).ToString();
                                        arr2[kk, 1, 0] = (double.Parse(arr2[kk, 1, 0]) + Bestankar_Sand).ToString();
                                    }
                            }
                        }
                        if (!f1)
                        {
                            r2 = r2 + 1;
                            arr2[r2, 0, 0] = r.ToString();
                            arr2[r2, 0, 1] = Bedehkar_Sand.ToString();
                            arr2[r2, 1, 0] = Bestankar_Sand.ToString();
                        }

                    }
                }
                // Slots are filled from index 0 with no gaps, so walking i over the grid row count
                // reaches every used slot of both arrays; empty slots are skipped.
                for (i = 0; i < DGS2.Rows.Count; i++)
                {
                    if (arr1[i, 0, 0] != "")
                    {
                        f = false;
                        r1 = 0;
                        // r1, which was used for slot filling above, is reused here as the index
                        // into the stored sums.
                        for (; r1 < dtSearch.Rows.Count; r1++)
                        {
                            if (int.Parse(arr1[i, 0, 0]) == int.Parse(dtSearch.Rows[r1]["ID_tbl_Self_Hesab_S2"].ToString()) &&
                                dtSearch.Rows[r1]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Hesab")
                            {
                                // The matched stored row's sums are taken back out of the current
                                // "Mnd" before the grid sums are applied, so the voucher's old
                                // lines are not counted twice.
                                f = true;
                                #region بررسی مغایرت حالت کنونی با حالت قبل از ویرایش که در دیتا بیس ذخیره شده اند
                                #region بررسی در حالت حساب بانکی
                                dtProc = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(arr1[i, 0, 0]), GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Hesab_Class");
                                // The net is debit minus credit from the grid totals, less the
                                // stored net of this voucher's old lines.
                                Tempp = double.Parse(arr1[i, 0, 1]) - double.Parse(arr1[i, 1, 0]) - (double.Parse(dtSearch.Rows[r1]["Sum_Bedehkar_S2"].ToString()) - double.Parse(dtSearch.Rows[r1]["Sum_Bestankar_S2"].ToString()));
                                // Both branches come to stored balance plus net: a negative net is
                                // subtracted as its absolute value, and a positive net is added.
                                if (Tempp < 0)
                                {
                                    Tempp = Math.Abs(Tempp);
                                    // Worked examples for a net of -50. With a balance of 100 the
                                    // result is 100 - 50 = 50. With a balance of -20 it is -20 -
                                    // 50 = -70. A net of +40 on a balance of 100 gives 140.
                                    if (double.Parse(dtProc.Rows[0]["Mnd"].ToString()) < 0)
                                        Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) - Tempp;
                                    else
                                        Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) - Tempp;
                                }
                                else
                                {
                                    Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) + Tempp;
                                }
                                // The same block-or-ask rule as in the save check, but it is
                                // applied to the balance after the edit.
                                if (Tempp < 0 && !Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "موجودی حساب،  " + dtProc.Rows[0]["Number_Hesab"].ToString() + " منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد",
                                                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                    MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                else if (Tempp < 0 && Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    DialogResult result;
                                    result = FarsiMessageBox.MsgBox.ShowMessage(0, "موجودی حساب،  " + dtProc.Rows[0]["Number_Hesab"].ToString() + " منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید",
                                                                    "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                                                                    MessageBoxOptions.RightAlign);
                                    // A Yes answer returns false; otherwise the check goes on to
                                    // the remaining slots.
                                    if (result == DialogResult.Yes)
                                        return false;
                                }
                                #endregion


                                #endregion
                            }
                        }
                        // No stored row for this account means the voucher did not use it before
                        // the edit, so the whole grid net applies.
                        if (!f)
                        {
                            #region بررسی در حالت حساب بانکی
                            dtProc = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(arr1[i, 0, 0]), GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Hesab_Class");
                            // Without stored sums to take out, the net is just debit minus credit
                            // from the grid. Debit 0 and credit 80 on a balance of 50 gives 50 -
                            // 80 = -30.
                            Tempp = double.Parse(arr1[i, 0, 1]) - double.Parse(arr1[i, 1, 0]);
                            if (Tempp < 0)
                            {
                                Tempp = Math.Abs(Tempp);
                                if (double.Parse(dtProc.Rows[0]["Mnd"].ToString()) < 0)
                                    Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) - Tempp;
                                else
                                    Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) - Tempp;
                            }
                            else
                            {
                                // A positive net only raises the balance, so it can end negative
                                // only if the stored balance is already below zero by more than
                                // the net.
                                Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) + Tempp;
                            }
                            if (Tempp < 0 && !Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "موجودی حساب،  " + dtProc.Rows[0]["Number_Hesab"].ToString() + " منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد",
                                                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else if (Tempp < 0 && Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                DialogResult result;
                                result = FarsiMessageBox.MsgBox.ShowMessage(0, "موجودی حساب،  " + dtProc.Rows[0]["Number_Hesab"].ToString() + " منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید",
                                                                "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                                                                MessageBoxOptions.RightAlign);
                                if (result == DialogResult.Yes)
                                    return false;
                            }
                            #endregion
                        }
                    }

                    // The cash-box slot at the same index is checked independently of the bank
                    // slot, in the same way.
                    if (arr2[i, 0, 0] != "")
                    {
                        f1 = false;

                        r2 = 0;
                        for (; r2 < dtSearch.Rows.Count; r2++)
                        {
                            // A stored row matches only when both its ID and the tbl_Sandog name
                            // agree, so a bank account with the same numeric ID is not taken for a
                            // cash box.
                            if (int.Parse(arr2[i, 0, 0]) == int.Parse(dtSearch.Rows[r2]["ID_tbl_Self_Hesab_S2"].ToString()) &&
                                dtSearch.Rows[r2]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Sandog")
                            {
                                f1 = true;
                                #region بررسی در حالت صندوق
                                dtProc = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(arr2[i, 0, 0]), GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad");
                                // As for bank accounts, the stored net of this voucher's old lines is taken out.
                                Tempp = double.Parse(arr2[i, 0, 1]) - double.Parse(arr2[i, 1, 0]) - (double.Parse(dtSearch.Rows[r2]["Sum_Bedehkar_S2"].ToString()) - double.Parse(dtSearch.Rows[r2]["Sum_Bestankar_S2"].ToString()));
                                // Stored balance plus net: a box holding 200 whose edited lines
                                // now take out 150 more than before ends at 50 and passes.
                                if (Tempp < 0)
                                {
                                    Tempp = Math.Abs(Tempp);
                                    if (double.Parse(dtProc.Rows[0]["Mnd"].ToString()) < 0)
                                        Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) - Tempp;
                                    else
                                        Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) - Tempp;
                                }
                                else
                                {
                                    Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) + Tempp;
                                }
                                if (Tempp < 0 && !Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "موجودی صندوق،  " + dtProc.Rows[0]["Name_Sandog"].ToString() + " منفی می شود، و صندوق اجازه موجودی منفی را ندارد",
                                                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                    MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                else if (Tempp < 0 && Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    DialogResult result;
                                    result = FarsiMessageBox.MsgBox.ShowMessage(0, "موجودی صندوق،  " + dtProc.Rows[0]["Name_Sandog"].ToString() + " منفی می شود، و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید",
                                                                    "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                                                                    MessageBoxOptions.RightAlign);
                                    if (result == DialogResult.Yes)
                                        return false;
                                }
                                #endregion
                            }
                        }
                        // A cash box that is new to this voucher is checked against its full grid
                        // net, with nothing stored to take out.
                        if (!f1)
                        {
                            #region بررسی در حالت صندوق
                            dtProc = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(arr2[i, 0, 0]), GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad");
                            // Net from the grid totals alone: debit minus credit for this box.
                            Tempp = double.Parse(arr2[i, 0, 1]) - double.Parse(arr2[i, 1, 0]);
                            if (Tempp < 0)
                            {
                                Tempp = Math.Abs(Tempp);
                                if (double.Parse(dtProc.Rows[0]["Mnd"].ToString()) < 0)
                                    Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) - Tempp;
                                else
                                    Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) - Tempp;
                            }
                            else
                            {
                                Tempp = double.Parse(dtProc.Rows[0]["Mnd"].ToString()) + Tempp;
                            }
                            if (Tempp < 0 && !Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "موجودی صندوق،  " + dtProc.Rows[0]["Name_Sandog"].ToString() + " منفی می شود، و صندوق اجازه موجودی منفی را ندارد",
                                                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                                    MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else if (Tempp < 0 && Convert.ToBoolean(dtProc.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                DialogResult result;
                                result = FarsiMessageBox.MsgBox.ShowMessage(0, "موجودی صندوق،  " + dtProc.Rows[0]["Name_Sandog"].ToString() + " منفی می شود، و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید",
                                                                    "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                                                                    MessageBoxOptions.RightAlign);
                                // Yes returns false; any other answer moves on to the next slot.
                                if (result == DialogResult.Yes)
                                    return false;
                            }
                            #endregion
                        }
                    }
                }
                // Reached only after every used slot in arr1 and arr2 was checked without a block
                // or a Yes answer.
                return true;
            }
            catch (Exception ex)
            {
                // Failures such as unparsable amounts, null cells, a failed query or an empty
                // lookup result are shown to the user and reported as a failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
