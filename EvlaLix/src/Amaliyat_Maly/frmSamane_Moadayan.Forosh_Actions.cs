/*
 * Handles the sales-invoice actions of the form: removing checked invoices from the sent or
 * cancelled lists, moving them back to unsent, marking them as sent, opening the edit form,
 * printing, and showing hover tooltips. Each bulk action walks dgForosh and acts only on rows
 * whose Select_Forosh cell reads true. For each such row it looks up the matching
 * tbl_Samane_Moadayan record and stops when the record's TypeSend_MySelf_Sam is "Sam". Changes go
 * through the shared Samane object: its fields are set, then Insert, Delete or
 * Delete_By_ID_Type_tbl_F is called, and log_class records each insert. The handlers share the
 * form fields i, dtSearch and str, and those that change data end by calling Search_Forosh to
 * reload the grid.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using DataLayer;
using FarsiMessageBox;
using EvlaLix.Reports;
using DorlaRex;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan : Form
    {
        /// <summary>
        /// Picking an entry in the combo runs the deletion at once. Index 0 removes checked
        /// invoices from the unsent list by invoice ID, and index 1 removes cancelled ones by the
        /// record's own ID. Any other index skips both blocks and only reloads the grid.
        /// </summary>
        private void cmbDel_From_Samane_Forosh_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty grid ends the handler before any prompt, so nothing is reloaded.
                if (dgForosh.Rows.Count <= 0)
                    return;
                //----حذف از حالت ارسال نشده
                if (this.cmbDel_From_Samane_Forosh.SelectedIndex == 0)
                {
                    // The answer decides the run: DialogResult.Yes returns with nothing changed,
                    // and any other result goes on to the deletions.
                    DialogResult res = MsgBox.ShowMessage(0, "فاکتورهای انتخاب شده از لیست ارسال حذف میشود، آیا مطمئن هستید؟",
                                        "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (res == DialogResult.Yes)
                        return;
                    //------- فاکتور 

                    this.Cursor = Cursors.WaitCursor; 
                    // The loop index i is a form field shared with the other handlers in this
                    // class, not a local variable.
                    for (i = 0; i < dgForosh.Rows.Count; i++)
                    {
                        // A row counts as selected only when its checkbox cell is non-null, not
                        // blank, and parses to true. A value that Convert.ToBoolean cannot read
                        // throws and lands in the catch below.
                        if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty &&
                            Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                        {
                            // The record ID is parsed to long and turned back into text, so only a
                            // number reaches the query text. A null or non-numeric cell throws
                            // into the catch.
                            dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString()).ToString() + "");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // A "Sam" row stops the whole run here. Rows deleted earlier in
                                // the loop stay deleted, the cursor is reset, and Search_Forosh is
                                // skipped, so the grid still shows the old state.
                                if(dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                                {
                                    MsgBox.ShowMessage(0, "فاکتور انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                                else
                                {
                                    // With rdoNot_Send checked, only records whose
                                    // State_Sorathesab is "6" are removed. With it unchecked,
                                    // every selected non-"Sam" record is removed whatever its
                                    // state.
                                    if (rdoNot_Send.Checked)
                                    {
                                        if (dtSearch.Rows[0]["State_Sorathesab"].ToString() == "6")
                                        {
                                            //حذف به حالت ارسال نشده
                                            Samane._ID_tbl_F = long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString());
                                            Samane._Type_tbl_F = "tbl_FF";
                                            // Delete_By_ID_Type_tbl_F reads the two fields set
                                            // just before it, so both must be assigned first. It
                                            // works by invoice ID and table type, not by the
                                            // record's own ID.
                                            Samane.Delete_By_ID_Type_tbl_F();
                                        }
                                    }
                                    else
                                    {
                                        //حذف به حالت ارسال نشده
                                        Samane._ID_tbl_F = long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString());
                                        Samane._Type_tbl_F = "tbl_FF";
                                        Samane.Delete_By_ID_Type_tbl_F();
                                    }
                                }
                            }
                           
                        }
                    }
                }
                //----------حذف از حالت ابطال 
                if (this.cmbDel_From_Samane_Forosh.SelectedIndex == 1)
                {
                    // Same confirmation rule as the unsent mode: only a non-Yes result carries on.
                    DialogResult res = MsgBox.ShowMessage(0, "فاکتورهای انتخاب شده از لیست ابطال حذف میشود، آیا مطمئن هستید؟",
                                        "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (res == DialogResult.Yes)
                        return;

                    this.Cursor = Cursors.WaitCursor;
                    for (i = 0; i < dgForosh.Rows.Count; i++)
                    {
                        if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty &&
                            Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                        {
                            dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString()).ToString() + "");
                            // Only records in state "3" or "5" qualify. Any other selected row, or
                            // one with no record, gets a warning, and the loop moves on to the
                            // next row instead of stopping.
                            if (dtSearch.Rows.Count > 0 && ((dtSearch.Rows[0]["State_Sorathesab"].ToString() == "3") || dtSearch.Rows[0]["State_Sorathesab"].ToString()=="5"))
                            {
                                if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                                {
                                    MsgBox.ShowMessage(0, "فاکتور انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                                else
                                {
                                    // Unlike the unsent mode, this deletion is keyed on the
                                    // record's own ID rather than the invoice ID.
                                    Samane._ID_tbl_Samane_Moadayan = long.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString());
                                    Samane.Delete();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".فاکتور انتخابی، قبلا ابطال نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        }
                    }
                }
                // Reached after either mode, and also when the index is neither, so the grid is
                // reloaded and deleted records drop out of it.
                Search_Forosh();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message so a failure in mid-loop does not leave
                // the wait cursor showing. Changes made before the failure are kept.
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Moves each checked invoice back to the unsent state by inserting a new
        /// tbl_Samane_Moadayan record rather than updating the existing one, and logs each insert.
        /// </summary>
        private void btnBack_To_Ersl_Forosh_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgForosh.Rows.Count <= 0)
                    return;
                DialogResult res = MsgBox.ShowMessage(0, "فاکتور انتخاب شده به حالت ارسال نشده منتقل میشود، آیا مطمئن هستید؟",
                                        "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // As in the delete handler, DialogResult.Yes ends the handler and any other answer
                // proceeds.
                if (res == DialogResult.Yes)
                    return;

                this.Cursor = Cursors.WaitCursor;
                for (i = 0; i < dgForosh.Rows.Count; i++)
                {
                    if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty &&
                        Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                    {
                        dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString()).ToString() + "");
                        // The lookup here only guards the "Sam" case. A row with no record found
                        // is skipped and gets no insert.
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                            {
                                MsgBox.ShowMessage(0, "فاکتور انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            else
                            {
                                // The new record gets State_Sorathesab 6, the value the
                                // unsent-mode delete filters on, and Subject_Sorathesab 0. The
                                // inno, Sstid, Sstid1, Uid and ReferenceNumber fields are cleared
                                // so that values left on the shared Samane object by an earlier
                                // row or call do not carry into this insert.
                                Samane._State_Sorathesab = byte.Parse("6");
                                // The date is stored as a Shamsi string converted from the local
                                // clock. The time is stored in 24-hour HH:mm:ss form, for example
                                // 14:05:09 at five past two in the afternoon.
                                Samane._Date_Send = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                                Samane._Time_Send = DateTime.Now.ToString("HH:mm:ss");
                                Samane._Type_Sorathesab = byte.Parse("0");
                                Samane._inno = "";
                                Samane._Subject_Sorathesab = 0;
                                Samane._Sstid = "";
                                Samane._Sstid1 = "";
                                Samane._Uid = "";
                                Samane._ReferenceNumber = "";
                                Samane._Type_Tasviye = byte.Parse("1");
                                Samane._TypeSend_MySelf_Sam = "MySelf";
                                // Olgo is the combo's zero-based index plus one. The first entry
                                // gives 1, the third gives 3, and no selection (index -1) gives 0.
                                Samane._Olgo =
                                    this.cmbOlgo.SelectedIndex + 1; //------محاسبات و قرار گرفتن اعداد روی گرید توسط کاربر
                                Samane._ID_tbl_F =
                                    long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString());
                                Samane._Type_tbl_F = "tbl_FF";
                                Samane.Insert();

                                // لاگ
                                log_class._Log_Description = "*فاکتور انتخاب شده به حالت ارسال نشده منتقل میشود*" + Environment.NewLine;
                                log_class._Log_Description += "شماره فاکتور : " + dgForosh["N_F", i].Value.ToString() + Environment.NewLine;
                                log_class._Log_Description += "طرفحساب فاکتور : " + dgForosh["Name_TarafHesab", i].Value.ToString() + Environment.NewLine;
                                log_class._Log_Description += "تاریخ : " + Shamsi_Date.miladi_to_shamsi(DateTime.Now) + Environment.NewLine;
                                // The user name comes from the first row of
                                // GlobalVars.dtPermissionUser, so that table must hold at least
                                // one row.
                                log_class._Log_Description += "کاربر سیستم : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                                log_class._Form_Name = "فرم سامانه مودیان";
                                log_class.insert();
                            }
                        }
                    }
                }
                Search_Forosh();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Marks each checked invoice as sent by inserting a record with state 0 and subject 1,
        /// after checking the invoice's record history for an earlier submission.
        /// </summary>
        private void btnSend_To_Ersl_Forosh_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgForosh.Rows.Count <= 0)
                    return;
                DialogResult res = MsgBox.ShowMessage(0, "فاکتور انتخاب شده به حالت ارسال شده منتقل میشود، آیا مطمئن هستید؟",
                                        "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (res == DialogResult.Yes)
                    return;
                this.Cursor = Cursors.WaitCursor;
                for (i = 0; i < dgForosh.Rows.Count; i++)
                {
                    if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty &&
                        Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                    {
                        // Unlike the other handlers, this looks up by invoice ID and type and
                        // returns every record for the invoice, ordered by ID, so the last row is
                        // the one with the highest ID.
                        dtSearch = Samane.select("select Subject_Sorathesab,Type_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString()).ToString() + " order by ID_tbl_Samane_Moadayan");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Only the last record's Subject_Sorathesab is checked, and values 1,
                            // 2 or 3 stop the run with a message. An invoice with no records skips
                            // all checks and goes straight to the insert. A blank subject value
                            // makes int.Parse throw into the catch.
                            if (int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["Subject_Sorathesab"].ToString()) == 1)
                            {
                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                // The row number shown is one-based, so grid index 4 reads as row
                                // 5.
                                str += " در ردیف شماره " + (i + 1) + Environment.NewLine;
                                str += ".قبلا جهت « ثبت » به سامانه مودیان ارسال شده است";
                                MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            if (int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["Subject_Sorathesab"].ToString()) == 2)
                            {
                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1) + Environment.NewLine;
                                str += ".قبلا جهت « اصلاح » به سامانه مودیان ارسال شده است";
                                MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            if (int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["Subject_Sorathesab"].ToString()) == 3)
                            {
                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1) + Environment.NewLine;
                                str += ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";
                                MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            // The "Sam" check reads the first record of the history, while the
                            // subject checks above read the last one.
                            if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                            {
                                MsgBox.ShowMessage(0, "فاکتور انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }

                        }
                        // Reached for every checked row that passed the checks, including rows
                        // with no earlier record.
                        Samane._State_Sorathesab = byte.Parse("0");
                        Samane._Date_Send = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                        Samane._Time_Send = DateTime.Now.ToString("HH:mm:ss");
                        Samane._Type_Sorathesab = byte.Parse("0");
                        Samane._inno = "";
                        // Subject 1 is a value the check above rejects. Once this record is the
                        // highest-ID one for the invoice, a later run over the same invoice stops
                        // at that check.
                        Samane._Subject_Sorathesab = 1;
                        Samane._Sstid = "";
                        Samane._Sstid1 = "";
                        Samane._Uid = "";
                        Samane._ReferenceNumber = "";
                        Samane._TypeSend_MySelf_Sam = "MySelf";
                        Samane._Type_Tasviye = byte.Parse("1");
                        // Same Olgo rule as the back-to-unsent handler: combo index plus one.
                        Samane._Olgo =
                            this.cmbOlgo.SelectedIndex + 1; //-------محاسبات و قرار گرفتن اعداد روی گرید توسط کاربر
                        Samane._ID_tbl_F =
                            long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString());
                        Samane._Type_tbl_F = "tbl_FF";
                        Samane.Insert();

                        // لاگ
                        log_class._Log_Description = "*فاکتور انتخاب شده به حالت ارسال شده منتقل میشود*" + Environment.NewLine;
                        log_class._Log_Description += "شماره فاکتور : " + dgForosh["N_F", i].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "طرفحساب فاکتور : " + dgForosh["Name_TarafHesab", i].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "تاریخ : " + Shamsi_Date.miladi_to_shamsi(DateTime.Now) + Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                        log_class._Form_Name = "فرم سامانه مودیان";
                        log_class.insert();
                    }
                }
                Search_Forosh();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the edit form for the first checked row only. The break ends the loop after that
        /// dialog closes, so any further checked rows are ignored.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgForosh.Rows.Count <= 0)
                    return;
                for (i = 0; i < dgForosh.Rows.Count; i++)
                {
                    if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty &&
                        Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                    {
                        // The lookup uses the record's own ID. A "Sam" record returns before the
                        // form opens, and the grid is not reloaded.
                        dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString()).ToString() + "");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                            {
                                MsgBox.ShowMessage(0, "فاکتور انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                        // The form receives "tbl_FF", the invoice ID and the record ID. If the
                        // lookup found no record, the form still opens.
                        frmEdit_Samane_Moadayan frm = new frmEdit_Samane_Moadayan("tbl_FF",
                        long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString()),
                        long.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString()));
                        // ShowDialog blocks until the form closes, so the reload below sees any
                        // edits made in it.
                        frm.ShowDialog();
                        break;
                    }
                }
                // This runs even when no row was checked, so the button then only refreshes the
                // grid.
                Search_Forosh();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Prints from the grid. indexx 1 prints the invoice list under the current filter, and
        /// indexx 2 prints one invoice's record history. Any other value, or an empty grid, does
        /// nothing.
        /// </summary>
        private void Print_Forosh(int indexx)
        {
            try
            {
                if (dgForosh.Rows.Count > 0)
                {
                    if (indexx == 1)
                    {
                        string con = "";
                        // The condition string gets a trailing "@" in both branches. An empty
                        // filter falls back to the AND(Spnd_F='False') clause, and any other
                        // filter is passed through unchanged.
                        if (this.Where_Querey_In_Forosh == "" || this.Where_Querey_In_Forosh == "AND(Spnd_F='False')")
                            con = "AND(Spnd_F='False')@";
                        else
                            con = Where_Querey_In_Forosh + @"@";

                        // Factors is called with procedure "Proc_tbl_FF", mode "List_F", ID 0 and
                        // GlobalVars.Global_ID_tbl_SalMaly. When the result has no rows, no report
                        // opens.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly, con, "frmSamane_Moadayan");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The report gets the text of the total label and
                            // Report_Query_Persian_Conditions along with the data, plus
                            // "frmFactor_Forosh" as its last argument.
                            frmReport_Factor frm = new frmReport_Factor(dtSearch, "چاپ لیست فاکتورهای فروش", this.lblMablagh_Forosh.Text.Trim().ToString(), this.Report_Query_Persian_Conditions, "frmFactor_Forosh");
                            frm.ShowDialog();
                        }
                    }
                    else if (indexx == 2)
                    {
                        // Uses the grid's current row, not the checked rows. With no current row,
                        // CurrentRow is null and the exception lands in the catch.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan", "G_Tax",
                                        long.Parse(dgForosh["ID_tbl_FF", this.dgForosh.CurrentRow.Index].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "",
                                        "frmSamane_Moadayan");
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "چاپ جزئیات گردش فاکتور در سامانه مودیان", "", "",
                                                          "G_Tax").ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // No cursor change happens in this method, so the catch only shows the message.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void p1_Click(object sender, EventArgs e)
        {
            // Prints the filtered invoice list.
            Print_Forosh(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            // Prints the record history of the invoice in the current row.
            Print_Forosh(2);
        }

        private void btnExport_Excel_Forosh_MouseHover(object sender, EventArgs e)
        {
            // The Ctrl+E text is only a label in the tooltip. The shortcut itself is not handled
            // in this method.
            toolTip1.Show("خروجی اکسل لیست Ctrl+E", btnExport_Excel_Forosh);
        }

        private void btnBack_To_Ersl_Forosh_MouseHover(object sender, EventArgs e)
        {
            // Each hover handler shows its text next to its own button through the shared
            // toolTip1.
            toolTip1.Show("برگشت به حالت ارسال نشده", btnBack_To_Ersl_Forosh);
        }

        private void btnSend_To_Ersl_Forosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("ارسال به حالت ارسال شده", btnSend_To_Ersl_Forosh);
        }
    }
}
