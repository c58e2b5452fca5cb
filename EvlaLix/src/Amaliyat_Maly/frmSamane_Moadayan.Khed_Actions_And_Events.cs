/*
 * Handles the service-invoice grid dgKhed: bulk state changes, removal from send or cancel lists,
 * opening the editor, printing, and some filter and keyboard UI. Each bulk action asks for
 * confirmation through FarsiMessageBox and walks every grid row with the form-level counter i. A
 * row counts as chosen when its Select_Forosh_Khed cell parses to true. For each chosen row the
 * action reads the matching tbl_Samane_Moadayan record into the shared dtSearch, sets properties
 * on the form-level Samane object, and then calls Insert, Delete or Delete_By_ID_Type_tbl_F. A
 * record whose TypeSend_MySelf_Sam is "Sam" stops the whole action with a warning; after a full
 * pass Search_Khed reloads the grid, and any exception is shown as a message with the cursor
 * reset.
 */
using ClassLayer.Amaliyat_Maly_Class;
using System;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan : System.Windows.Forms.Form
    {
        #region Forosh_Khed
        /// <summary>
        /// Runs the action chosen in cmbDel_From_Samane_Forosh_Khed on every selected service
        /// invoice. Index 0 removes invoices from the send list and index 1 removes them from the
        /// cancellation list. Any other index only reloads the grid. With an empty grid nothing
        /// happens, not even a reload.
        /// </summary>
        private void cmbDel_From_Samane_Forosh_Khed_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgKhed.Rows.Count > 0)
                {
                    //حذف فاکتورها از سامانه مودیان
                    if (cmbDel_From_Samane_Forosh_Khed.SelectedIndex == 0)
                    {
                        // The handler goes on only when the dialog result is something other than
                        // DialogResult.Yes. A Yes result returns before the cursor changes or any
                        // row is touched.
                        DialogResult Result_Del_From_Sam = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتورهای انتخاب شده از لیست ارسال حذف میشود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (Result_Del_From_Sam == System.Windows.Forms.DialogResult.Yes)
                            return;
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        // i is a form field, not a local, so after the loop it holds the row
                        // count, and every handler in this file reuses the same counter.
                        for (i = 0; i < dgKhed.Rows.Count; i++)
                        {
                            // A row is selected only if its check cell is non-null and non-blank
                            // and Convert.ToBoolean reads its text as true. Text such as "abc"
                            // throws FormatException, which ends the whole pass in the catch
                            // below.
                            if (dgKhed["Select_Forosh_Khed", i].Value != null)
                                if (dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty)
                                    if (Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                                    {
                                        // Reads the state and sender kind of the row's
                                        // tbl_Samane_Moadayan record by the id shown in the grid.
                                        // A blank id makes long.Parse throw, which aborts the pass
                                        // through the catch.
                                        dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgKhed["ID_tbl_Samane_Moadayan_KHed", i].Value.ToString()));
                                        // When no record matches the id, the row is skipped
                                        // without any message.
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            // The first selected row whose record was sent as
                                            // "Sam" ends the whole action. Rows handled earlier in
                                            // the loop keep their deletions, and the grid is not
                                            // reloaded on this path.
                                            if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                                return;
                                            }
                                            // With rdoNot_Send checked, only records in state "6"
                                            // are removed; btnBack_To_Ersl_Forosh_Khed_Click
                                            // writes that state. Without rdoNot_Send, any matching
                                            // record is removed whatever its state.
                                            if (rdoNot_Send.Checked)
                                            {
                                                if (dtSearch.Rows[0]["State_Sorathesab"].ToString() == "6")
                                                {
                                                    // Both _ID_tbl_F and _Type_tbl_F are set on Samane
                                                    // before Delete_By_ID_Type_tbl_F is called. The key
                                                    // here is the invoice id from ID_tbl_FF_KHed
                                                    // together with the table name, not the Samane
                                                    // record id.
                                                    Samane._ID_tbl_F = long.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString());
                                                    Samane._Type_tbl_F = "tbl_FF_KHed";
                                                    Samane.Delete_By_ID_Type_tbl_F();
                                                }
                                            }
                                            else
                                            {
                                                Samane._ID_tbl_F = long.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString());
                                                Samane._Type_tbl_F = "tbl_FF_KHed";
                                                Samane.Delete_By_ID_Type_tbl_F();
                                            }
                                        }
                                    }
                        }
                    }
                    //ابطال فاکتورها در سامانه مودیان
                    if (cmbDel_From_Samane_Forosh_Khed.SelectedIndex == 1)
                    {
                        // Uses the same confirmation rule as the send-list branch: only a result
                        // other than Yes lets the loop run.
                        DialogResult Result_Del_From_Sam = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتورهای انتخاب شده از لیست ابطال حذف میشود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (Result_Del_From_Sam == System.Windows.Forms.DialogResult.Yes)
                            return;
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        for (i = 0; i < dgKhed.Rows.Count; i++)
                        {
                            if (dgKhed["Select_Forosh_Khed", i].Value != null)
                                if (dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty)
                                    if (Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                                    {

                                        dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgKhed["ID_tbl_Samane_Moadayan_KHed", i].Value.ToString()));
                                        // Only records whose State_Sorathesab is "3" or "5" are
                                        // deleted. For a missing record or any other state, for
                                        // example "6", a warning is shown for that row and the
                                        // loop moves on to the next selected row.
                                        if (dtSearch.Rows.Count > 0 && (dtSearch.Rows[0]["State_Sorathesab"].ToString() == "3" || dtSearch.Rows[0]["State_Sorathesab"].ToString() == "5"))
                                        {
                                            if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                                return;
                                            }

                                            // Unlike the send-list branch, this deletion is keyed
                                            // by the Samane record id itself, which is placed in
                                            // _ID_tbl_Samane_Moadayan before Delete runs.
                                            Samane._ID_tbl_Samane_Moadayan = Int64.Parse(dgKhed["ID_tbl_Samane_Moadayan_KHed", i].Value.ToString());
                                            Samane.Delete();
                                        }
                                        else
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخابی، قبلا ابطال نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        }
                                    }
                        }
                    }
                    // Reloads the grid once, after the whole pass, so the states and check marks
                    // shown match the stored records after every deletion.
                    Search_Khed();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ff)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Moves every selected service invoice back to state 6. For each one it inserts a Samane
        /// record with cleared identifiers and writes a log entry. With an empty grid it does
        /// nothing.
        /// </summary>
        private void btnBack_To_Ersl_Forosh_Khed_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgKhed.Rows.Count > 0)
                {
                    // Uses the same confirmation rule as the other bulk actions: a Yes result
                    // returns at once.
                    DialogResult Result_Del_From_Sam = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده به حالت ارسال نشده منتقل میشود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (Result_Del_From_Sam == System.Windows.Forms.DialogResult.Yes)
                        return;
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    for (i = 0; i < dgKhed.Rows.Count; i++)
                    {
                        if (dgKhed["Select_Forosh_Khed", i].Value != null)
                            if (dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty)
                                if (Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                                {
                                    // Rows with no matching record are skipped entirely: nothing
                                    // is inserted and nothing is logged for them.
                                    dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgKhed["ID_tbl_Samane_Moadayan_KHed", i].Value.ToString()));
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        // A "Sam" record stops the pass at that row; rows already
                                        // handled keep their inserted records and log entries.
                                        if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            this.Cursor = System.Windows.Forms.Cursors.Default;
                                            return;
                                        }
                                        // Samane is one form-level object reused for every row and
                                        // every action, so each property is set explicitly here.
                                        // The identifier strings inno, Sstid, Sstid1, Uid and
                                        // ReferenceNumber are emptied, and both the type and the
                                        // subject are set to 0.
                                        Samane._State_Sorathesab = 6;
                                        // The date comes from Shamsi_Date.miladi_to_shamsi on the
                                        // current time. The time uses the 24-hour HH:mm:ss format,
                                        // so 2:05:09 PM is stored as 14:05:09.
                                        Samane._Date_Send = Shamsi_Date.miladi_to_shamsi(System.DateTime.Now);
                                        Samane._Time_Send = System.DateTime.Now.ToString("HH:mm:ss");
                                        Samane._Type_Sorathesab = 0;
                                        Samane._inno = "";
                                        Samane._Subject_Sorathesab = 0;
                                        Samane._Sstid = "";
                                        Samane._Sstid1 = "";
                                        Samane._Uid = "";
                                        Samane._ReferenceNumber = "";
                                        Samane._Type_Tasviye = 1;
                                        // The pattern value is one-based: the first item of
                                        // cmbOlgo_Khed (index 0) gives 1 and the third gives 3.
                                        // With no selection, index -1 gives 0.
                                        Samane._Olgo = cmbOlgo_Khed.SelectedIndex + 1;
                                        Samane._ID_tbl_F = Int64.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString());
                                        Samane._Type_tbl_F = "tbl_FF_KHed";
                                        // Insert runs once per qualifying row, and a log entry for
                                        // that same row follows straight after.
                                        Samane.Insert();
                                        // The log text is built line by line from the invoice
                                        // number, the counterparty name, the Shamsi date and the
                                        // Username of the first row of
                                        // GlobalVars.dtPermissionUser. It is then stored with the
                                        // form name by log_class.insert.
                                        log_class._Log_Description = "*فاکتور خدمت انتخاب شده به حالت ارسال نشده منتقل میشود*" + Environment.NewLine;
                                        log_class._Log_Description += "شماره فاکتور : " + dgKhed["N_FF_KHed", i].Value.ToString() + Environment.NewLine;
                                        log_class._Log_Description += "طرفحساب فاکتور : " + dgKhed["Name_TarafHesab_Khed", i].Value.ToString() + Environment.NewLine;
                                        log_class._Log_Description += "تاریخ : " + Shamsi_Date.miladi_to_shamsi(System.DateTime.Now) + Environment.NewLine;
                                        log_class._Log_Description += "کاربر سیستم : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                                        log_class._Form_Name = "فرم سامانه مودیان";
                                        log_class.insert();
                                    }
                                }
                    }
                    Search_Khed();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ff)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Puts each selected service invoice into the send flow. Unless its existing record
        /// already has subject 1, 2 or 3, or was sent as "Sam", a Samane record with state 0,
        /// subject 1 and sender "MySelf" is inserted and logged.
        /// </summary>
        private void btnSend_To_Ersl_Forosh_Khed_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgKhed.Rows.Count > 0)
                {
                    DialogResult Result_Del_From_Sam = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده به حالت ارسال شده منتقل میشود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (Result_Del_From_Sam == System.Windows.Forms.DialogResult.Yes)
                        return;
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    for (i = 0; i < dgKhed.Rows.Count; i++)
                    {
                        if (dgKhed["Select_Forosh_Khed", i].Value != null)
                            if (dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty)
                                if (Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                                {
                                    // An empty Samane id means the invoice has no record yet. In
                                    // that case every check below is skipped and the insert runs
                                    // directly.
                                    if (!string.IsNullOrEmpty(dgKhed["ID_tbl_Samane_Moadayan_Khed", i].Value.ToString()))
                                    {
                                        dtSearch = s1_class.select("select Subject_Sorathesab,Type_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgKhed["ID_tbl_Samane_Moadayan_Khed", i].Value.ToString()));
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            // The subject is read from the last row of the lookup.
                                            // Because this method itself inserts subject 1,
                                            // sending the same invoice a second time stops here.
                                            // The message gives the 1-based row, so grid index 2
                                            // is reported as row 3.
                                            if (int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["Subject_Sorathesab"].ToString()) == 1)
                                            {
                                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                                str += @".قبلا جهت « ثبت » به سامانه مودیان ارسال شده است";
                                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                                return;
                                            }
                                            else if (int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["Subject_Sorathesab"].ToString()) == 2)
                                            {
                                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                                str += @".قبلا جهت « اصلاح » به سامانه مودیان ارسال شده است";
                                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                                return;
                                            }
                                            else if (int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["Subject_Sorathesab"].ToString()) == 3)
                                            {
                                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                                str += @".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";
                                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                                return;
                                            }
                                            else if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                                return;
                                            }
                                        }
                                    }
                                    // As in the back-to-unsent action, every Samane property is
                                    // set for each row. Here the sender kind is "MySelf", so the
                                    // "Sam" checks in this file will not block this invoice later.
                                    Samane._State_Sorathesab = 0;
                                    Samane._Date_Send = Shamsi_Date.miladi_to_shamsi(System.DateTime.Now);
                                    Samane._Time_Send = System.DateTime.Now.ToString("HH:mm:ss");
                                    Samane._Type_Sorathesab = 0;
                                    Samane._inno = "";
                                    Samane._Subject_Sorathesab = 1;
                                    Samane._Sstid = "";
                                    Samane._Sstid1 = "";
                                    Samane._Uid = "";
                                    Samane._TypeSend_MySelf_Sam = "MySelf";
                                    Samane._ReferenceNumber = "";
                                    Samane._Type_Tasviye = 1;
                                    // Uses the same one-based mapping from the cmbOlgo_Khed index
                                    // as the back-to-unsent action.
                                    Samane._Olgo = cmbOlgo_Khed.SelectedIndex + 1;
                                    Samane._ID_tbl_F = Int64.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString());
                                    Samane._Type_tbl_F = "tbl_FF_KHed";
                                    Samane.Insert();
                                    log_class._Log_Description = "*فاکتور خدمت انتخاب شده به حالت ارسال نشده منتقل میشود*" + Environment.NewLine;
                                    log_class._Log_Description += "شماره فاکتور : " + dgKhed["N_FF_KHed", i].Value.ToString() + Environment.NewLine;
                                    log_class._Log_Description += "طرفحساب فاکتور : " + dgKhed["Name_TarafHesab_Khed", i].Value.ToString() + Environment.NewLine;
                                    log_class._Log_Description += "تاریخ : " + Shamsi_Date.miladi_to_shamsi(System.DateTime.Now) + Environment.NewLine;
                                    log_class._Log_Description += "کاربر سیستم : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                                    log_class._Form_Name = "فرم سامانه مودیان";
                                    log_class.insert();
                                }
                    }
                    // The grid is reloaded only after the full pass; the early returns above leave
                    // it as it was.
                    Search_Khed();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ff)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Opens frmEdit_Samane_Moadayan for the first selected row only; the break after the
        /// dialog closes ends the loop. The grid is reloaded afterwards even when no row was
        /// selected.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgKhed.Rows.Count > 0)
                {
                    for (i = 0; i < dgKhed.Rows.Count; i++)
                    {
                        if (dgKhed["Select_Forosh_Khed", i].Value != null)
                            if (dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty)
                                if (Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                                {
                                    // A "Sam" record blocks editing and returns without reloading
                                    // the grid. A missing record does not block editing.
                                    dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgKhed["ID_tbl_Samane_Moadayan_KHed", i].Value.ToString()));
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                    }

                                    // The dialog receives the table name, the invoice id and the
                                    // Samane record id. The record id goes through Int64.Parse, so
                                    // a blank value throws, and the catch shows the message
                                    // instead of opening the dialog.
                                    frmEdit_Samane_Moadayan edit = new frmEdit_Samane_Moadayan("tbl_FF_KHed", Int64.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString()), Int64.Parse(dgKhed["ID_tbl_Samane_Moadayan_Khed", i].Value.ToString()));
                                    // ShowDialog blocks until the editor closes, so the
                                    // Search_Khed call below runs only after the dialog has
                                    // finished.
                                    edit.ShowDialog();
                                    break;
                                }
                    }
                    Search_Khed();
                }
            }
            catch (Exception ss)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ss.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// چاپ فاکتورهای فروش خدمت
        /// </summary>
        /// <param name="indexx"></param> 1 : به معنای چاپ لیست فاکتورها . 2: به معنای چاپ سامانه مودیان فاکتور
        private void Print_Khed(int indexx)
        {
            try
            {
                if (dgKhed.Rows.Count > 0)
                {
                    // indexx 1 prints the invoice list using the stored filter, and indexx 2
                    // prints the flow of the current row's invoice. Any other value does nothing.
                    if (indexx == 1)
                    {
                        string JoinPhrase_Forosh_Khed = "";
                        // An empty stored filter, or exactly "top(500)@", is replaced by "@". Any
                        // other filter text is passed on as it is; for example "top(500)@x" is not
                        // replaced.
                        if (Where_Querey_In_Forosh_Khed == "" || Where_Querey_In_Forosh_Khed == "top(500)@") JoinPhrase_Forosh_Khed = "@"; else JoinPhrase_Forosh_Khed = Where_Querey_In_Forosh_Khed;
                        // Calls Proc_tbl_FF_KHed_To_Print in mode "List_F" with the fiscal-year id
                        // from GlobalVars. The report opens only when at least one row comes back.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "List_F", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, JoinPhrase_Forosh_Khed, "frmList_Forosh_Khedmat");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Reports.frmReport_Factor frmReport_Factor = new Reports.frmReport_Factor(dtSearch, "چاپ لیست فاکتورهای فروش خدمت", "0", "", "Factor_Khedmat_List");
                            frmReport_Factor.ShowDialog();
                        }
                    }
                    else if (indexx == 2)
                    {
                        // Uses the grid's current row, not the check marks, with mode "G_Tax".
                        // With no current row the access throws and the catch shows the message.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan_Khed", "G_Tax", long.Parse(dgKhed["ID_tbl_FF_KHed", dgKhed.CurrentRow.Index].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSamane_Moadayan");
                        if (dtSearch.Rows.Count > 0)
                            new Reports.frmReport_Factor(dtSearch, "چاپ جزئیات گردش فاکتور در سامانه مودیان", "", "", "G_Tax").ShowDialog();
                    }
                }
            }
            catch (Exception ff)
            {
                // The cursor is not touched here because Print_Khed never sets the wait cursor.
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// This context menu entry prints the filtered invoice list (mode 1).
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Print_Khed(1);
        }
        /// <summary>
        /// This context menu entry prints the flow of the current row's invoice (mode 2).
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Print_Khed(2);
        }
        #endregion

        #region other methodes
        private void btnExport_Excel_Forosh_Khed_MouseHover(object sender, EventArgs e)
        {
            // The tooltip names the Ctrl+E shortcut; frmSamane_Moadayan_KeyDown handles that
            // shortcut.
            toolTip1.Show("خروجی اکسل لیست Ctrl+E", btnExport_Excel_Forosh_Khed);
        }
        #endregion
        private void btnBack_To_Ersl_Forosh_Khed_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("برگشت به حالت ارسال نشده", btnBack_To_Ersl_Forosh_Khed);
        }
        private void btnSend_To_Ersl_Forosh_Khed_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("ارسال به حالت ارسال شده", btnSend_To_Ersl_Forosh_Khed);
        }

        /// <summary>
        /// Each filter radio makes only its own text box editable and locks the others. The check
        /// on Checked is needed because CheckedChanged also fires on the radio that becomes
        /// unchecked.
        /// </summary>
        private void rdoShamel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoShamel.Checked)
            {
                txtShamel.ReadOnly = false; txtMosavi.ReadOnly = true; txtNaMosavi.ReadOnly = true; txtBozorgtar.ReadOnly = true; txtKochektar.ReadOnly = true;
            }
        }

        private void rdoMosavi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMosavi.Checked)
            {
                txtShamel.ReadOnly = true; txtMosavi.ReadOnly = false; txtNaMosavi.ReadOnly = true; txtBozorgtar.ReadOnly = true; txtKochektar.ReadOnly = true;
            }
        }

        /// <summary>
        /// This option unlocks two boxes at once, txtBozorgtar and txtKochektar, so both bounds can
        /// be typed.
        /// </summary>
        private void rdoBozorgtar_Kochektar_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBozorgtar_Kochektar.Checked)
            {
                txtShamel.ReadOnly = true; txtMosavi.ReadOnly = true; txtNaMosavi.ReadOnly = true; txtBozorgtar.ReadOnly = false; txtKochektar.ReadOnly = false;
            }
        }

        private void rdoNaMosavi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNaMosavi.Checked)
            {
                txtShamel.ReadOnly = true; txtMosavi.ReadOnly = true; txtNaMosavi.ReadOnly = false; txtBozorgtar.ReadOnly = true; txtKochektar.ReadOnly = true;
            }
        }

        /// <summary>
        /// Escape closes the form from any tab. Ctrl+E runs the sales export only on tab 0, and
        /// only if that export button is enabled. ModifierKeys must equal Control exactly, so
        /// Ctrl+Shift+E does nothing.
        /// </summary>
        private void frmSamane_Moadayan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
            if (tabControl1.SelectedTabIndex == 0)
            {
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E)
                {
                    if (btnExport_Excel_Forosh.Enabled) btnExport_Excel_Forosh_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Disposes the DataTables held in form fields when the form closes. dtSearch is the table
        /// every handler in this file reuses.
        /// </summary>
        private void frmSamane_Moadayan_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtFactor_Forosh.Dispose();
            dtFactor_Forosh_Khed.Dispose();
            dtUsers.Dispose();
            dtSearch.Dispose();
            dtSearch1.Dispose();
        }

        private void dgForosh_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
