/*
 * Saves the conflict form: the click handler checks the two chosen accounts and the date range,
 * then checks every row of the grids dg1 and dg2. It then writes one header record through
 * Conflict_Class and one detail record per grid row through Aglm_Conflict_Class. The form field
 * ID_tbl_Conflict1 chooses the path: 0 inserts a new header, and any other value updates the
 * stored one. After each insert, the new database ID is read back with a top(1) … desc query and
 * kept, either in ID_tbl_Conflict1 or in the row's hidden ID column, so a later save updates
 * instead of inserting again. Links are resolved last, once every dg2 row has an ID, by turning
 * the dg2 row numbers typed in a dg1 row's Link1 cell into dg2 record IDs.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using DorlaRex;
using ClassLayer;
using EvlaLix.Amaliyat_Maly;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmMoghayerat : Form
    {
        /// <summary>
        /// All checks run before any write, so a rejected field or row leaves the database
        /// untouched. A failed check shows a message, moves focus where there is a control to
        /// focus, and returns. Checking stops at the first failure, so each click reports only one
        /// problem.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty or "0" account ID counts as no account chosen. The box is set to "0",
                // which is later parsed and stored as 0, and the existence query is skipped. Any
                // other text goes through int.Parse, so non-numeric text throws and ends in the
                // catch.
                if (txtID_tbl_Hesab.Text == "0" || txtID_tbl_Hesab.Text == "")
                    txtID_tbl_Hesab.Text = "0";
                else
                {
                    // The parsed int is turned back into text before it goes into the SQL, so only
                    // a number reaches this query. No returned row means the ID is not in
                    // tbl_Hesab, and focus goes to the account combo rather than the ID box.
                    dtSearch = Conflict_Class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + int.Parse(txtID_tbl_Hesab.Text).ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbNumber_Hesab.Focus();
                        cmbNumber_Hesab.SelectAll();
                        return;
                    }
                }

                // The second account gets the same check, and on failure focus goes to its own
                // combo.
                if (txtID_tbl_Hesab2.Text == "0" || txtID_tbl_Hesab2.Text == "")
                    txtID_tbl_Hesab2.Text = "0";
                else
                {
                    dtSearch = Conflict_Class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + int.Parse(txtID_tbl_Hesab2.Text).ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbNumber_Hesab2.Focus();
                        cmbNumber_Hesab2.SelectAll();
                        return;
                    }
                }

                // The from-date is checked for format first and only then against the fiscal year,
                // so a malformed date gets the invalid-date message rather than the out-of-range
                // one.
                if (!tarikh_shamsi.Check_Date(txtDt1_Conflict.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".از تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt1_Conflict.Focus();
                    txtDt1_Conflict.SelectAll();
                    return;
                }

                // A well-formed from-date that fails Check_Date_With_SalMaly gets its own
                // out-of-range message and keeps focus in the from-date box.
                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt1_Conflict.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".از تاریخ وارد شده در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt1_Conflict.Focus();
                    txtDt1_Conflict.SelectAll();
                    return;
                }

                if (!tarikh_shamsi.Check_Date(txtDt2_Conflict.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تا تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2_Conflict.Focus();
                    txtDt2_Conflict.SelectAll();
                    return;
                }

                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt2_Conflict.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تا تاریخ وارد شده در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2_Conflict.Focus();
                    txtDt2_Conflict.SelectAll();
                    return;
                }

                // This runs only after both dates have passed their own checks. The 'to' date is
                // the first argument and the 'from' date the second. A false result is reported
                // with the same text as an invalid 'to' date, so there is no separate ordering
                // message.
                if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtDt2_Conflict.Text, txtDt1_Conflict.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تا تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2_Conflict.Focus();
                    txtDt2_Conflict.SelectAll();
                    return;
                }

                // The wait cursor is set only from here on, so each return below resets it to
                // Default itself, while the returns above do not need to.
                this.Cursor = Cursors.WaitCursor;
                // i and dtSearch are form fields, not locals, and every loop and query in this
                // method reuses them.
                for (i = 0; i < dg1.Rows.Count; i++)
                {
                    // Row messages count rows from 1 (i + 1), so grid index 0 is reported as row
                    // 1.
                    if (dg1["Dt1", i].Value.ToString().Trim() == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " تاریخ طرف اول در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else if (!tarikh_shamsi.Check_Date(dg1["Dt1", i].Value.ToString().Trim()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " تاریخ طرف اول در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    if (dg1["Nsd1", i].Value.ToString().Trim() == null)
                    {
                        dg1["Nsd1", i].Value = "";
                    }
                    // Both amount cells must be non-empty, and after thousands separators are
                    // removed at least one of them must be above zero. Example: Bed1 "1,500" and
                    // Bes1 "0" parse to 1500 and 0 and pass, but "0" and "0" are rejected. Text
                    // that Double.Parse cannot read throws and ends in the catch.
                    if (dg1["Bed1", i].Value.ToString().Trim() == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " بدهکار طرف اول در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else if (dg1["Bes1", i].Value.ToString().Trim() == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " بستانکار طرف اول در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else if (Double.Parse(dg1["Bed1", i].Value.ToString().Trim().Replace(",", "")) <= 0 && Double.Parse(dg1["Bes1", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " بدهکار / بستانکار طرف اول در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                // dg2 gets the same checks as dg1, with its own column names and messages. Both
                // grids are fully checked before anything is written.
                for (i = 0; i < dg2.Rows.Count; i++)
                {
                    if (dg2["Dt2", i].Value.ToString().Trim() == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " تاریخ طرف دوم در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else if (!tarikh_shamsi.Check_Date(dg2["Dt2", i].Value.ToString().Trim()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " تاریخ طرف دوم در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    if (dg2["Nsd2", i].Value.ToString().Trim() == null)
                    {
                        dg2["Nsd2", i].Value = "";
                    }
                    if (dg2["Bed2", i].Value.ToString().Trim() == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " بدهکار طرف دوم در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else if (dg2["Bes2", i].Value.ToString().Trim() == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " بستانکار طرف دوم در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else if (Double.Parse(dg2["Bed2", i].Value.ToString().Trim().Replace(",", "")) <= 0 && Double.Parse(dg2["Bes2", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " بدهکار / بستانکار طرف دوم در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                // 0 means no header has been saved yet for what the form shows, so this branch
                // creates the header and every detail row. Any other value takes the update branch
                // below.
                if (ID_tbl_Conflict1 == 0)
                {
                    // This loop makes sure the number in CmbN_Conflict is unused within the
                    // current fiscal year. While the number is taken, it is replaced by the
                    // highest N_Conflict plus one and checked again. Example: a typed 5 is taken
                    // and the highest stored number is 12, so the text becomes 13, which is
                    // checked once more before the loop can end.
                    int op = 1;
                    while (op == 1)
                    {
                        // Quotes in the typed number are doubled before the text goes into the
                        // N'…' literal. The lookup is limited to GlobalVars.Global_ID_tbl_SalMaly.
                        dtSearch = Conflict_Class.select("select N_Conflict from tbl_Conflict where N_Conflict=N'" + CmbN_Conflict.Text.Trim().Replace("'", "''") + "' and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            op = 1;
                            // This maximum is taken over the whole table with no fiscal-year
                            // filter, so a replacement number can skip values that are free in the
                            // current year.
                            dtSearch = Conflict_Class.select("select max(N_Conflict) as Last_Cod from tbl_Conflict");
                            // An empty table gives one row with a DBNull maximum, whose ToString
                            // is empty. Both that case and a missing row restart numbering at 1.
                            if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Cod"].ToString() == "")
                                CmbN_Conflict.Text = "1";
                            else
                                CmbN_Conflict.Text = (Int64.Parse(dtSearch.Rows[0]["Last_Cod"].ToString()) + 1).ToString();
                        }
                        else
                            op = 0;
                    }

                    // Int64.Parse throws here on a non-numeric number, before anything is written.
                    // The two account boxes were already parsed once in the checks above.
                    Conflict_Class._N_Conflict = Int64.Parse(CmbN_Conflict.Text);
                    Conflict_Class._ID_tbl_Hesab1 = int.Parse(txtID_tbl_Hesab.Text);
                    Conflict_Class._ID_tbl_Hesab2 = int.Parse(txtID_tbl_Hesab2.Text);
                    Conflict_Class._DC_Conflict = txtDC_Conflict.Text.Trim();
                    Conflict_Class._Dt_Conflict = txtDt_Conflict.Text.Trim();
                    Conflict_Class._Dt1_Conflict = txtDt1_Conflict.Text.Trim();
                    Conflict_Class._Dt2_Conflict = txtDt2_Conflict.Text.Trim();
                    // The creation date comes from miladi_to_shamsi on the current clock, and the
                    // time uses the 24-hour HH:mm:ss pattern, e.g. 14:05:09.
                    Conflict_Class._DtC_Conflict = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Conflict_Class._TmC_Conflict1 = DateTime.Now.ToString("HH:mm:ss");
                    Conflict_Class.Insert();
                    // The new header's ID is taken as the highest ID_tbl_Conflict for the current
                    // fiscal year and the user in the first row of GlobalVars.dtPermissionUser.
                    // This is the row just inserted only if no later row for that user and year
                    // was added in between. An empty result makes Rows[0] throw.
                    dtSearch = Conflict_Class.select("select top(1) ID_tbl_Conflict from tbl_Conflict where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                        " and ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Conflict desc");
                    // Keeping the ID in the form field makes a second click on Save take the
                    // update branch instead of inserting a second header.
                    ID_tbl_Conflict1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Conflict"].ToString());
                    // This is set once and shared by every detail insert in both loops below.
                    Aglm_Conflict_Class._ID_tbl_Conflict = ID_tbl_Conflict1;

                    // Each dg1 row becomes one detail record tagged "Conflict1". Link1 is stored
                    // as the raw typed text, and the resolved record IDs are written separately in
                    // the link pass.
                    for (i = 0; i < dg1.Rows.Count; i++)
                    {
                        Aglm_Conflict_Class._N_Barge = dg1["N_Barge1", i].Value.ToString().Trim();
                        Aglm_Conflict_Class._Dt = dg1["Dt1", i].Value.ToString().Trim();
                        Aglm_Conflict_Class._Nsd = dg1["Nsd1", i].Value.ToString().Trim();
                        Aglm_Conflict_Class._Bed = Double.Parse(dg1["Bed1", i].Value.ToString().Trim().Replace(",", ""));
                        Aglm_Conflict_Class._Bes = Double.Parse(dg1["Bes1", i].Value.ToString().Trim().Replace(",", ""));
                        Aglm_Conflict_Class._Dc = dg1["Dc1", i].Value.ToString().Trim();
                        Aglm_Conflict_Class._Link = dg1["Link1", i].Value.ToString().Trim();
                        Aglm_Conflict_Class._Type_Conflict = "Conflict1";
                        Aglm_Conflict_Class.Insert();
                        // The highest detail ID under this header, year and user is taken as the
                        // row just inserted. The same between-inserts caveat as for the header ID
                        // applies here.
                        dtSearch = Conflict_Class.select(@"select top(1) ID_tbl_Aglm_Conflict from tbl_Aglm_Conflict
                        inner join tbl_Conflict on tbl_Aglm_Conflict.ID_tbl_Conflict=tbl_Conflict.ID_tbl_Conflict
                        where tbl_Conflict.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_Conflict.ID_tbl_Conflict=" + ID_tbl_Conflict1.ToString() +
                            " and tbl_Conflict.ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Aglm_Conflict desc");
                        // Writing the ID back into the hidden column lets the link pass and later
                        // saves refer to this row's record.
                        dg1["ID_tbl_Aglm_Conflict1", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Conflict"].ToString();
                    }
                    // dg2 rows are written the same way and tagged "Conflict2". They must be
                    // inserted and get their IDs back before the link pass, because that pass
                    // reads ID_tbl_Aglm_Conflict2 from dg2.
                    for (i = 0; i < dg2.Rows.Count; i++)
                    {
                        Aglm_Conflict_Class._N_Barge = dg2["N_Barge2", i].Value.ToString().Trim();
                        Aglm_Conflict_Class._Dt = dg2["Dt2", i].Value.ToString().Trim();
                        Aglm_Conflict_Class._Nsd = dg2["Nsd2", i].Value.ToString().Trim();
                        Aglm_Conflict_Class._Bed = Double.Parse(dg2["Bed2", i].Value.ToString().Trim().Replace(",", ""));
                        Aglm_Conflict_Class._Bes = Double.Parse(dg2["Bes2", i].Value.ToString().Trim().Replace(",", ""));
                        Aglm_Conflict_Class._Dc = dg2["Dc2", i].Value.ToString().Trim();
                        Aglm_Conflict_Class._Link = dg2["Link2", i].Value.ToString().Trim();
                        Aglm_Conflict_Class._Type_Conflict = "Conflict2";
                        Aglm_Conflict_Class.Insert();
                        dtSearch = Conflict_Class.select(@"select top(1) ID_tbl_Aglm_Conflict from tbl_Aglm_Conflict
                        inner join tbl_Conflict on tbl_Aglm_Conflict.ID_tbl_Conflict=tbl_Conflict.ID_tbl_Conflict
                        where tbl_Conflict.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_Conflict.ID_tbl_Conflict=" + ID_tbl_Conflict1.ToString() +
                            " and tbl_Conflict.ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Aglm_Conflict desc");
                        // After this loop every dg2 row holds a database ID, which the link pass
                        // below needs.
                        dg2["ID_tbl_Aglm_Conflict2", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Conflict"].ToString();
                    }

                    // Only dg1 rows with a non-blank Link1 are handled in this branch, because
                    // freshly inserted rows have no earlier link to clear.
                    for (i = 0; i < dg1.Rows.Count; i++)
                    {
                        if (dg1["Link1", i].Value.ToString().Trim() != "")
                        {
                            // Link1 holds 1-based dg2 row numbers separated by commas. Split
                            // returns at least one element, so the two branches below cover every
                            // case. A number outside dg2's row range, or an empty piece such as
                            // the one after a trailing comma, throws and ends in the catch after
                            // the inserts above have already run.
                            string[] Link_Rows = dg1["Link1", i].Value.ToString().Trim().Split(',');
                            if (Link_Rows.Length == 1)
                            {
                                // Row number 3 means dg2 index 2, and the stored link is that
                                // row's record ID, not the row number.
                                Aglm_Conflict_Class._ID_tbl_Aglm_Conflict_Linked = dg2["ID_tbl_Aglm_Conflict2", Int32.Parse(Link_Rows[0]) - 1].Value.ToString();
                                Aglm_Conflict_Class._ID_tbl_Aglm_Conflict = Int64.Parse(dg1["ID_tbl_Aglm_Conflict1", i].Value.ToString());
                                Aglm_Conflict_Class.Update_ID_tbl_Aglm_Conflict_Linked();
                            }
                            else if (Link_Rows.Length > 1)
                            {
                                // This builds a comma-separated list of dg2 record IDs in the
                                // order typed. Example: Link1 "2,4", where dg2 index 1 has ID 57
                                // and index 3 has ID 60, gives "57,60".
                                string str1 = "";
                                for (int k = 0; k < Link_Rows.Length; k++)
                                {
                                    str1 = str1 + dg2["ID_tbl_Aglm_Conflict2", Int32.Parse(Link_Rows[k]) - 1].Value.ToString();
                                    if (k < Link_Rows.Length - 1)
                                        str1 = str1 + ",";
                                }
                                Aglm_Conflict_Class._ID_tbl_Aglm_Conflict_Linked = str1;
                                Aglm_Conflict_Class._ID_tbl_Aglm_Conflict = Int64.Parse(dg1["ID_tbl_Aglm_Conflict1", i].Value.ToString());
                                Aglm_Conflict_Class.Update_ID_tbl_Aglm_Conflict_Linked();
                            }
                        }
                    }

                    // The success message, Load_Dt and enabling btnDel are reached only after
                    // every insert and link update returned without an exception.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مغایرت بانکی با موفقیت ثبت گردید", "ثبت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Load_Dt();
                    btnDel.Enabled = true;
                }
                else
                {
                    // The check runs only for a positive ID, so a negative one skips it. When
                    // Chek_AllReady_Updated returns false for dt_Old_Update and this ID, Clears()
                    // empties the form and nothing is written.
                    if (ID_tbl_Conflict1 > 0 &&
                        !Conflict_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Conflict1))
                    {
                        Clears();
                        return;
                    }
                    Conflict_Class._ID_tbl_Hesab1 = int.Parse(txtID_tbl_Hesab.Text);
                    Conflict_Class._ID_tbl_Hesab2 = int.Parse(txtID_tbl_Hesab2.Text);
                    Conflict_Class._DC_Conflict = txtDC_Conflict.Text.Trim();
                    Conflict_Class._Dt_Conflict = txtDt_Conflict.Text.Trim();
                    Conflict_Class._Dt1_Conflict = txtDt1_Conflict.Text.Trim();
                    Conflict_Class._Dt2_Conflict = txtDt2_Conflict.Text.Trim();
                    Conflict_Class._ID_tbl_Conflict = ID_tbl_Conflict1;
                    // Update writes the form values first. Update_LastUp then records the edit
                    // date and time in a separate call, and _ID_tbl_Conflict is set again before
                    // that second call.
                    Conflict_Class.Update();
                    Conflict_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Conflict_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Conflict_Class._ID_tbl_Conflict = ID_tbl_Conflict1;
                    Conflict_Class.Update_LastUp();

                    // As in the insert branch, the header ID is set once for all detail writes
                    // below.
                    Aglm_Conflict_Class._ID_tbl_Conflict = ID_tbl_Conflict1;
                    for (i = 0; i < dg1.Rows.Count; i++)
                    {
                        // A hidden ID of 0 or below marks a row added since the last load or save,
                        // so the row is inserted and its new ID written back. A positive ID
                        // updates that record in place. A blank ID cell makes Int64.Parse throw.
                        if (Int64.Parse(dg1["ID_tbl_Aglm_Conflict1", i].Value.ToString()) <= 0)
                        {
                            Aglm_Conflict_Class._N_Barge = dg1["N_Barge1", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Dt = dg1["Dt1", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Nsd = dg1["Nsd1", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Bed = Double.Parse(dg1["Bed1", i].Value.ToString().Trim().Replace(",", ""));
                            Aglm_Conflict_Class._Bes = Double.Parse(dg1["Bes1", i].Value.ToString().Trim().Replace(",", ""));
                            Aglm_Conflict_Class._Dc = dg1["Dc1", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Link = dg1["Link1", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Type_Conflict = "Conflict1";
                            Aglm_Conflict_Class.Insert();
                            dtSearch = Conflict_Class.select(@"select top(1) ID_tbl_Aglm_Conflict from tbl_Aglm_Conflict
                                                    inner join tbl_Conflict on tbl_Aglm_Conflict.ID_tbl_Conflict=tbl_Conflict.ID_tbl_Conflict
                                                    where tbl_Conflict.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_Conflict.ID_tbl_Conflict=" + ID_tbl_Conflict1.ToString() +
                                " and tbl_Conflict.ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Aglm_Conflict desc");
                            // Writing the new ID back means a further save of the same grid
                            // updates this row instead of inserting it again.
                            dg1["ID_tbl_Aglm_Conflict1", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Conflict"].ToString();
                        }
                        else
                        {
                            // An existing row is rewritten from all of its grid cells and found by
                            // the ID in its hidden column.
                            Aglm_Conflict_Class._N_Barge = dg1["N_Barge1", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Dt = dg1["Dt1", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Nsd = dg1["Nsd1", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Bed = Double.Parse(dg1["Bed1", i].Value.ToString().Trim().Replace(",", ""));
                            Aglm_Conflict_Class._Bes = Double.Parse(dg1["Bes1", i].Value.ToString().Trim().Replace(",", ""));
                            Aglm_Conflict_Class._Dc = dg1["Dc1", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Link = dg1["Link1", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._ID_tbl_Aglm_Conflict = Int64.Parse(dg1["ID_tbl_Aglm_Conflict1", i].Value.ToString());
                            Aglm_Conflict_Class.Update();
                        }
                    }
                    for (i = 0; i < dg2.Rows.Count; i++)
                    {
                        // dg2 follows the same insert-or-update rule and finishes before the link
                        // pass, so every dg2 row has a positive ID to link to.
                        if (Int64.Parse(dg2["ID_tbl_Aglm_Conflict2", i].Value.ToString()) <= 0)
                        {
                            Aglm_Conflict_Class._N_Barge = dg2["N_Barge2", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Dt = dg2["Dt2", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Nsd = dg2["Nsd2", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Bed = Double.Parse(dg2["Bed2", i].Value.ToString().Trim().Replace(",", ""));
                            Aglm_Conflict_Class._Bes = Double.Parse(dg2["Bes2", i].Value.ToString().Trim().Replace(",", ""));
                            Aglm_Conflict_Class._Dc = dg2["Dc2", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Link = dg2["Link2", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Type_Conflict = "Conflict2";
                            Aglm_Conflict_Class.Insert();
                            dtSearch = Conflict_Class.select(@"select top(1) ID_tbl_Aglm_Conflict from tbl_Aglm_Conflict
                                                        inner join tbl_Conflict on tbl_Aglm_Conflict.ID_tbl_Conflict=tbl_Conflict.ID_tbl_Conflict
                                                        where tbl_Conflict.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_Conflict.ID_tbl_Conflict=" + ID_tbl_Conflict1.ToString() +
                                " and tbl_Conflict.ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Aglm_Conflict desc");
                            dg2["ID_tbl_Aglm_Conflict2", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Conflict"].ToString();
                        }
                        else
                        {
                            Aglm_Conflict_Class._N_Barge = dg2["N_Barge2", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Dt = dg2["Dt2", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Nsd = dg2["Nsd2", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Bed = Double.Parse(dg2["Bed2", i].Value.ToString().Trim().Replace(",", ""));
                            Aglm_Conflict_Class._Bes = Double.Parse(dg2["Bes2", i].Value.ToString().Trim().Replace(",", ""));
                            Aglm_Conflict_Class._Dc = dg2["Dc2", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._Link = dg2["Link2", i].Value.ToString().Trim();
                            Aglm_Conflict_Class._ID_tbl_Aglm_Conflict = Int64.Parse(dg2["ID_tbl_Aglm_Conflict2", i].Value.ToString());
                            Aglm_Conflict_Class.Update();
                        }
                    }

                    for (i = 0; i < dg1.Rows.Count; i++)
                    {
                        // A dg1 row whose Link1 is blank has any link it had stored before
                        // cleared. Only dg1 rows carry links. Link2 is
                        // saved as text but never resolved here.
                        if (dg1["Link1", i].Value.ToString().Trim() != "")
                        {
                            // Resolution works as in the insert branch: each 1-based dg2 row
                            // number becomes that row's current record ID. Links therefore follow
                            // the dg2 order shown now, including rows inserted moments ago in this
                            // click.
                            string[] Link_Rows = dg1["Link1", i].Value.ToString().Trim().Split(',');
                            if (Link_Rows.Length == 1)
                            {
                                Aglm_Conflict_Class._ID_tbl_Aglm_Conflict_Linked = dg2["ID_tbl_Aglm_Conflict2", Int32.Parse(Link_Rows[0]) - 1].Value.ToString();
                                Aglm_Conflict_Class._ID_tbl_Aglm_Conflict = Int64.Parse(dg1["ID_tbl_Aglm_Conflict1", i].Value.ToString());
                                Aglm_Conflict_Class.Update_ID_tbl_Aglm_Conflict_Linked();
                            }
                            else if (Link_Rows.Length > 1)
                            {
                                // Several row numbers become a comma-joined ID list. For example,
                                // "1,3" gives the IDs held by dg2 indexes 0 and 2.
                                string str1 = "";
                                for (int k = 0; k < Link_Rows.Length; k++)
                                {
                                    str1 = str1 + dg2["ID_tbl_Aglm_Conflict2", Int32.Parse(Link_Rows[k]) - 1].Value.ToString();
                                    if (k < Link_Rows.Length - 1)
                                        str1 = str1 + ",";
                                }
                                Aglm_Conflict_Class._ID_tbl_Aglm_Conflict_Linked = str1;
                                Aglm_Conflict_Class._ID_tbl_Aglm_Conflict = Int64.Parse(dg1["ID_tbl_Aglm_Conflict1", i].Value.ToString());
                                Aglm_Conflict_Class.Update_ID_tbl_Aglm_Conflict_Linked();
                            }
                        }
                        else
                        {
                            Aglm_Conflict_Class._ID_tbl_Aglm_Conflict_Linked = "";
                            Aglm_Conflict_Class._ID_tbl_Aglm_Conflict = Int64.Parse(dg1["ID_tbl_Aglm_Conflict1", i].Value.ToString());
                            Aglm_Conflict_Class.Update_ID_tbl_Aglm_Conflict_Linked();
                        }
                    }

                    // Load_Dt runs only after every header, row and link write has finished
                    // without an exception.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مغایرت بانکی با موفقیت ویرایش گردید", "ثبت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Load_Dt();
                    btnDel.Enabled = true;
                }
                // The cursor is reset here on the two success paths. The early returns above reset
                // it themselves.
                this.Cursor = Cursors.Default;
            }
            catch (Exception Ex)
            {
                // The catch restores the cursor and shows Ex.Message for any failure, parse errors
                // included. It does not undo writes made earlier in the same click, so a failure
                // partway through leaves those records stored.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

    }
}
