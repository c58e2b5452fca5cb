/*
 * Gives the sales-invoice grid of the taxpayer-system form its actions: inquiry of an invoice's
 * latest submission, removal from the send or cancellation lists, moving invoices back to unsent
 * or on to sent, editing one record, and printing. Each action walks the rows of dgForosh, treats
 * a row as chosen when its Select_Forosh cell parses as true, and looks up tbl_Samane_Moadayan for
 * that invoice before acting. The handlers share the form fields i, dtSearch, str, Samane and
 * log_class, so a value one handler leaves there stays until another overwrites it. A record whose
 * TypeSend_MySelf_Sam is MySelf halts the handler with a warning. The handlers that change records
 * end by calling Search_Forosh to reload the grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan_Sam : Form
    {
        /// <summary>
        /// Requires the four Sam settings (API address, user name, password, token) to be non-empty
        /// before any inquiry; each missing one shows its own warning and returns. Then, for every
        /// selected invoice that has a stored record, it calls Gett with the /inquiry path.
        /// </summary>
        private void btnEstelam_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the settings row with ID 1 is read; if tbl_Comp has no such row, Rows[0]
                // throws and the catch below shows the exception text.
                dtompany = s1_class.select("select Name_Comp,NSabt_Comp,Code_E_Comp,Shenase_Comp,WebService_Moadayan,Shenase_Yekta_Hafeze_Malyati_Moadayan,Private_Key_Moadayan,Sam_Api,Sam_UserName,Sam_Password,Sam_Tocken from tbl_Comp where ID_tbl_Comp=1");
                if (dtompany.Rows[0]["Sam_Api"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".آدرس وب سرویس در تنظیمات برای شرکت معتمد اول سام وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                if (dtompany.Rows[0]["Sam_UserName"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام کاربری در تنظیمات برای شرکت معتمد اول سام وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                if (dtompany.Rows[0]["Sam_Password"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".رمز عبور در تنظیمات برای شرکت معتمد اول سام وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                if (dtompany.Rows[0]["Sam_Tocken"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".توکن در تنظیمات برای شرکت معتمد اول سام وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                this.Cursor = Cursors.WaitCursor;
                // Set as soon as any row is ticked, even if that invoice has no stored record, so
                // the final "nothing selected" warning appears only when no row was ticked at all.
                bool IsSearch = false;

                // i is a form field, not a local, so its value after this loop stays visible to
                // the other handlers of the form.
                for (i = 0; i < dgForosh.Rows.Count; i++)
                {
                    // A row counts as selected only when the cell is non-null, non-blank and
                    // Convert.ToBoolean of its text is true; text such as "True" or "False"
                    // parses, while any other text throws FormatException and ends the whole
                    // handler in the catch.
                    if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                    {
                        IsSearch = true;

                        // Takes the newest record for this invoice in the current fiscal year by
                        // using top(1) with a descending record ID. The invoice ID goes through
                        // long.Parse first, so a non-numeric cell throws rather than reaching the
                        // query text.
                        dtSearch = s1_class.select("select top(1) ID_tbl_Samane_Moadayan,Uid,ReferenceNumber,Sstid,Subject_Sorathesab,TypeSend_MySelf_Sam,inno from tbl_Samane_Moadayan where Type_tbl_F=N'tbl_FF' and ID_tbl_F=" +
                            long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" +
                            ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                            " order by ID_tbl_Samane_Moadayan desc");

                        // Selected invoices with no stored record are skipped without a message.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Returning here abandons the remaining selected rows; inquiries
                            // already issued for earlier rows stand.
                            if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            // The inquiry pairs the record's inno with its Sstid, both taken from
                            // the newest record found above.
                            Gett("/inquiry", new Tuple<string, string>(dtSearch.Rows[0]["inno"].ToString(), dtSearch.Rows[0]["Sstid"].ToString()));
                        }
                    }
                }

                if (IsSearch == false) FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروشی جهت استعلام انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset here too, because an exception thrown inside the loop would
                // otherwise leave the wait cursor showing.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Uses the combo's selected index as a command: 0 removes the selected invoices' records
        /// from the send list, and 1 removes them from the cancellation list. Any other index only
        /// refreshes the grid. Row lookups here use the record ID held in the grid's
        /// ID_tbl_Samane_Moadayan column.
        /// </summary>
        private void cmbDel_From_Samane_Forosh_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgForosh.Rows.Count <= 0) return;

                #region Deleted

                if (cmbDel_From_Samane_Forosh.SelectedIndex == 0)
                {
                    var Msg = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتورهای انتخاب شده از لیست ارسال حذف میشود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // The deletion goes ahead only when the dialog result is not Yes; keep this
                    // test and the order of labels passed to ShowMessage in step, since changing
                    // either one changes which answer performs the deletion.
                    if (Msg == DialogResult.Yes) return;

                    this.Cursor = Cursors.WaitCursor;

                    for (i = 0; i < dgForosh.Rows.Count; i++)
                    {
                        if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                        {
                            // The lookup is by the grid's record ID, while the deletion below is
                            // keyed by the invoice ID and type.
                            dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString()).ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }

                                // With rdoNot_Send checked, only records in state 6 are removed;
                                // state 6 is what btnBack_To_Ersl_Forosh_Click writes when it
                                // moves an invoice back to unsent. With it unchecked, the record
                                // is removed whatever its state.
                                if (rdoNot_Send.Checked == true)
                                {
                                    if (dtSearch.Rows[0]["State_Sorathesab"].ToString() == "6")
                                    {
                                        // The key handed to Delete_By_ID_Type_tbl_F is the invoice
                                        // (its ID plus type tbl_FF), not the single record looked
                                        // up above.
                                        Samane._ID_tbl_F = long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString());
                                        Samane._Type_tbl_F = "tbl_FF";
                                        Samane.Delete_By_ID_Type_tbl_F();
                                    }
                                }
                                else
                                {
                                    Samane._ID_tbl_F = long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString());
                                    Samane._Type_tbl_F = "tbl_FF";
                                    Samane.Delete_By_ID_Type_tbl_F();
                                }

                            }
                        }

                    }

                }

                #endregion

                #region Abtal

                if (cmbDel_From_Samane_Forosh.SelectedIndex == 1)
                {
                    var Msg = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتورهای انتخاب شده از لیست ابطال حذف میشود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (Msg == DialogResult.Yes) return;

                    this.Cursor = Cursors.WaitCursor;

                    for (i = 0; i < dgForosh.Rows.Count; i++)
                    {
                        if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                        {
                            dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString()).ToString());
                            // Only records in state 3 or 5 qualify here. For example, a selected
                            // row whose record is in state 6 falls into the else branch, gets a
                            // warning, and the loop moves on to the next row.
                            if (dtSearch.Rows.Count > 0 && (dtSearch.Rows[0]["State_Sorathesab"].ToString() == "3" || dtSearch.Rows[0]["State_Sorathesab"].ToString() == "5"))
                            {
                                if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }

                                // Unlike the send-list branch, this deletes exactly one record by
                                // its own ID.
                                Samane._ID_tbl_Samane_Moadayan = long.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString());
                                Samane.Delete();
                            }
                            else
                            {
                                // Shown once per row that does not qualify, including rows whose
                                // record ID finds nothing, so several such rows produce several
                                // dialogs.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخابی، قبلا ابطال نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                }
                #endregion

                // Reached only when both branches run to completion; the MySelf early returns skip
                // this refresh, so deletions already made for earlier rows stay off-screen until
                // the next reload.
                Search_Forosh();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Moves each selected invoice back to the unsent state by inserting a fresh
        /// tbl_Samane_Moadayan row rather than updating the existing one. Each move therefore adds
        /// to the invoice's history, and code that wants the current state must read the newest
        /// row. Every insert is followed by a log entry.
        /// </summary>
        private void btnBack_To_Ersl_Forosh_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgForosh.Rows.Count <= 0) return;

                var Msg = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده به حالت ارسال نشده منتقل میشود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (Msg == DialogResult.Yes) return;

                this.Cursor = Cursors.WaitCursor;

                for (i = 0; i < dgForosh.Rows.Count; i++)
                {
                    if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                    {
                        dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString()).ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            // State 6 marks the moved-back record; the send-list removal in
                            // cmbDel_From_Samane_Forosh_SelectedIndexChanged filters on this
                            // value. Subject 0, set below, keeps btnSend_To_Ersl_Forosh_Click's
                            // checks for subjects 1 to 3 from blocking a later send.
                            Samane._State_Sorathesab = 6;
                            // The date is stored in Shamsi form and the time as 24-hour HH:mm:ss,
                            // e.g. 14:05:09.
                            Samane._Date_Send = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                            Samane._Time_Send = DateTime.Now.ToString("HH:mm:ss");
                            Samane._Type_Sorathesab = 0;
                            // Clearing inno, Sstid, Sstid1, Uid and ReferenceNumber leaves the new
                            // row without the identifiers of any earlier submission.
                            Samane._inno = "";
                            Samane._Subject_Sorathesab = 0;
                            Samane._Sstid = "";
                            Samane._Sstid1 = "";
                            Samane._Uid = "";
                            Samane._ReferenceNumber = "";
                            Samane._TypeSend_MySelf_Sam = "Sam";
                            Samane._Type_Tasviye = 1;
                            // Olgo is one-based while the combo index is zero-based, so the first
                            // item (index 0) stores 1; with no item selected the index is -1 and 0
                            // is stored.
                            Samane._Olgo = cmbOlgo.SelectedIndex + 1;

                            // All the fields above are reassigned on every pass because Samane is
                            // one shared object, reused across iterations and across handlers.
                            Samane._ID_tbl_F = long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString());
                            Samane._Type_tbl_F = "tbl_FF";
                            Samane.Insert();

                            // Records the invoice number, counterparty, date and the user name
                            // taken from the first row of dtPermissionUser. A null N_F or
                            // Name_TarafHesab cell throws on ToString after the insert has already
                            // been made.
                            log_class._Log_Description = "*فاکتور انتخاب شده به حالت ارسال نشده منتقل میشود*" + Environment.NewLine;
                            log_class._Log_Description += "شماره فاکتور : " + dgForosh["N_F", i].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "طرفحساب فاکتور : " + dgForosh["Name_TarafHesab", i].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ : " + Shamsi_Date.miladi_to_shamsi(DateTime.Now) + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            log_class._Form_Name = "فرم سامانه مودیان";
                            log_class.insert();
                        }

                    }
                }

                Search_Forosh();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Queues each selected invoice for sending by inserting a new record with state 0 and
        /// subject 1. It first refuses any invoice whose newest record already carries subject 1, 2
        /// or 3. For example, an invoice sent once has a newest subject of 1 and is refused; after
        /// btnBack_To_Ersl_Forosh_Click adds a row with subject 0, the newest subject is 0 and the
        /// send goes through.
        /// </summary>
        private void btnSend_To_Ersl_Forosh_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgForosh.Rows.Count <= 0) return;

                var Msg = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده به حالت ارسال شده منتقل میشود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (Msg == DialogResult.Yes) return;

                this.Cursor = Cursors.WaitCursor;

                for (i = 0; i < dgForosh.Rows.Count; i++)
                {
                    if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                    {
                        #region شرایط برای ثبت و اصلاح و ابطال

                        // The rows are ordered by record ID, so the "last row" used below is the
                        // newest record for the invoice.
                        dtSearch = Samane.select("select Subject_Sorathesab,Type_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString()).ToString() + " order by ID_tbl_Samane_Moadayan"); //tbl_Samane_Moadayan

                        // The lookup has no fiscal-year condition, unlike the inquiry query in
                        // btnEstelam_Click, so records from every year for this invoice ID are
                        // weighed. An invoice with no records skips all these checks and is
                        // inserted directly.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // int.Parse needs the column to hold digits; a null or empty subject
                            // throws, and the catch shows the message.
                            if (int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["Subject_Sorathesab"].ToString()) == 1)
                            {
                                // The message names the grid row as i + 1, so the first grid row
                                // is reported as row 1.
                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « ثبت » به سامانه مودیان ارسال شده است";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            if (int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["Subject_Sorathesab"].ToString()) == 2)
                            {
                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « اصلاح » به سامانه مودیان ارسال شده است";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            if (int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["Subject_Sorathesab"].ToString()) == 3)
                            {
                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            // This test reads Rows[0], the oldest record for the invoice, whereas
                            // the subject tests above read the newest.
                            if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                        #endregion


                        // State 0 with subject 1 forms the new pending send. Identifiers are
                        // cleared just as in the move-back handler.
                        Samane._State_Sorathesab = 0;
                        Samane._Date_Send = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                        Samane._Time_Send = DateTime.Now.ToString("HH:mm:ss");
                        Samane._Type_Sorathesab = 0;
                        Samane._inno = "";
                        Samane._Subject_Sorathesab = 1;
                        Samane._Sstid = "";
                        Samane._Sstid1 = "";
                        Samane._Uid = "";
                        Samane._ReferenceNumber = "";
                        Samane._Type_Tasviye = 1;
                        Samane._TypeSend_MySelf_Sam = "Sam";
                        Samane._Olgo = cmbOlgo.SelectedIndex + 1;

                        Samane._ID_tbl_F = long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString());
                        Samane._Type_tbl_F = "tbl_FF";
                        Samane.Insert();

                        log_class._Log_Description = "*فاکتور انتخاب شده به حالت ارسال شده منتقل میشود*" + Environment.NewLine;
                        log_class._Log_Description += "شماره فاکتور : " + dgForosh["N_F", i].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "طرفحساب فاکتور : " + dgForosh["Name_TarafHesab", i].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "تاریخ : " + Shamsi_Date.miladi_to_shamsi(DateTime.Now) + Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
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
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the edit dialog for the first selected row only; the break after ShowDialog stops
        /// the scan, and the grid reloads once the dialog closes. With no row selected, the handler
        /// only reloads. A MySelf record returns before the reload, and this handler never switches
        /// to the wait cursor.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgForosh.Rows.Count <= 0) return;

                for (i = 0; i < dgForosh.Rows.Count; i++)
                {
                    if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                    {
                        dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString()).ToString());
                        // A missing record does not block editing; the dialog still opens with the
                        // record ID taken from the grid.
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }

                        new frmEdit_Samane_Moadayan("tbl_FF", long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString()), long.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString())).ShowDialog();
                        break;
                    }
                }

                Search_Forosh();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
                
        /// <summary>
        /// indexx selects the report: 1 prints the filtered sales-invoice list, and 2 prints the
        /// details of the current row's invoice in the taxpayer system. Other values, or an empty
        /// grid, do nothing.
        /// </summary>
        private void Print_Forosh(int indexx)
        {
            try
            {
                if (dgForosh.Rows.Count > 0)
                {
                    if (indexx == 1)
                    {
                        string _Str_Where = "";
                        // An empty filter and the bare Spnd_F='False' filter both send that same
                        // default, while any other filter from Where_Querey_In_Forosh is passed
                        // unchanged. Either way an "@" is appended, e.g. "AND(Spnd_F='False')@".
                        if (Where_Querey_In_Forosh == "" || Where_Querey_In_Forosh == "AND(Spnd_F='False')")
                            _Str_Where = "AND(Spnd_F='False')@";
                        else
                            _Str_Where = Where_Querey_In_Forosh + "@";

                        // Proc_tbl_FF with command List_F gets ID 0 and the current fiscal year;
                        // the filter string carries the selection instead of an ID.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_F", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, _Str_Where, "frmSamane_Moadayan_Sam");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The report also receives the text of lblMablagh_Forosh and
                            // Report_Query_Persian_Conditions, so the printout carries what the
                            // form currently shows for them.
                            new Reports.frmReport_Factor(dtSearch, "چاپ لیست فاکتورهای فروش", lblMablagh_Forosh.Text.Trim().ToString(), Report_Query_Persian_Conditions, "frmFactor_Forosh").ShowDialog();
                        }
                    }
                    else if (indexx == 2)
                    {
                        // Uses the grid's current row, not the Select_Forosh ticks; if CurrentRow
                        // is null, the resulting exception is caught and shown like any other.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan", "G_Tax", long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSamane_Moadayan_Sam");
                        if (dtSearch.Rows.Count > 0)
                            new Reports.frmReport_Factor(dtSearch, "چاپ جزئیات گردش فاکتور در سامانه مودیان", "", "", "G_Tax").ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// p1 and p2 map directly onto the two report kinds of Print_Forosh.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Print_Forosh(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Print_Forosh(2);
        }

        /// <summary>
        /// Each hover handler shows its tip every time the pointer rests on its button; the Excel
        /// tip also shows the Ctrl+E key combination.
        /// </summary>
        private void btnExport_Excel_Forosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست " + "Ctrl+E", btnExport_Excel_Forosh);
        }

        private void btnBack_To_Ersl_Forosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("برگشت به حالت ارسال نشده", btnBack_To_Ersl_Forosh);
        }

        private void btnSend_To_Ersl_Forosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("ارسال به حالت ارسال شده", btnSend_To_Ersl_Forosh);
        }




    }
}
