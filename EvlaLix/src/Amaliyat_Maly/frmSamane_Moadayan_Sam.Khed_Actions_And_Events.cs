/*
 * Handles the service-invoice tab of this form. The send button checks each ticked row of dgKhed
 * against its tbl_Samane_Moadayan record, then inserts a new record through Samane and writes a
 * log entry for it. The edit button opens frmEdit_Samane_Moadayan for the first ticked row. These
 * handlers and the two print modes in Print_Khed share form-level state: the loop index i, the
 * reused DataTable dtSearch, the filter Where_Querey_In_Forosh_Khed and the grid's rows. Changing
 * actions end with Search_Khed so the grid matches the database. The remaining handlers toggle
 * which filter textboxes are editable, show tooltips, map keys, and release the shared tables and
 * components when the form closes.
 */
using ClassLayer;
using EvlaLix.Reports;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Maly_Class;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan_Sam : Form
    {
        /// <summary>
        /// Processes ticked rows in grid order and stops at the first one that fails a check. Rows
        /// before it have already been inserted and logged, so a stop leaves part of the batch
        /// done. Exceptions, including parse failures on empty cells, end in the catch, which
        /// restores the cursor and shows the message.
        /// </summary>
        private void btnSend_To_Ersl_Forosh_Khed_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty grid the button does nothing, not even a refresh.
                if (dgKhed.Rows.Count > 0)
                {
                    DialogResult dr = MsgBox.ShowMessage(0, "فاکتور انتخاب شده به حالت ارسال شده منتقل میشود، آیا مطمئن هستید؟", "پرســـش؟",
                    "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (dr == DialogResult.Yes) return;

                    this.Cursor = Cursors.WaitCursor;
                    // i is a form-level field, not a local, so after this loop it holds
                    // dgKhed.Rows.Count and any other code reading i sees that value.
                    for (i = 0; i < dgKhed.Rows.Count; i++)
                    {
                        // A row counts as ticked only if its checkbox cell is non-null, non-blank
                        // and converts to true. A null or empty cell is skipped before
                        // Convert.ToBoolean could throw on it.
                        if (dgKhed["Select_Forosh_Khed", i].Value != null &&
                            dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty &&
                            Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()) == true)
                        {
                            // The record ID goes through long.Parse and back to text before being
                            // joined into the SQL. A non-numeric cell therefore raises
                            // FormatException here, and the whole handler ends in the catch.
                            dtSearch = s1_class.select("select Subject_Sorathesab,Type_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgKhed["ID_tbl_Samane_Moadayan_KHed", i].Value.ToString()).ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Subject_Sorathesab is read from the last returned row, while
                                // TypeSend_MySelf_Sam below is read from the first; with one
                                // matching ID both are the same row. Values 1, 2 and 3 each stop
                                // the run with a message naming the earlier operation. Any other
                                // value falls through to the MySelf check, and an empty or DBNull
                                // value makes int.Parse throw.
                                if (int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["Subject_Sorathesab"].ToString()) == 1)
                                {
                                    str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                    // The row number is shown one-based, so the third grid row (i
                                    // = 2) is reported as 3.
                                    str = str + " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                    str += ".قبلا جهت « ثبت » به سامانه مودیان ارسال شده است";
                                    MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    // Each early return resets the cursor itself, because
                                    // otherwise only the catch block resets it.
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                                else if (int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["Subject_Sorathesab"].ToString()) == 2)
                                {
                                    str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                    str = str + " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                    str += ".قبلا جهت « اصلاح » به سامانه مودیان ارسال شده است";
                                    MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                                else if (int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["Subject_Sorathesab"].ToString()) == 3)
                                {
                                    str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                    str = str + " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                    str += ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";
                                    MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                                else if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                                {
                                    // Records marked "MySelf" are rejected here; the message
                                    // points the user to another form for changes.
                                    MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;

                                }
                            }
                            // Reached when no record exists for the ID or none of the checks
                            // matched. The new record has its status, subject and type fields set
                            // to 0 and its identifier fields emptied, and is stamped with the
                            // current date and the time as HH:mm:ss.
                            Samane._State_Sorathesab = 0;
                            Samane._Date_Send = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                            Samane._Time_Send = DateTime.Now.ToString("HH:mm:ss");
                            Samane._Type_Sorathesab = 0;
                            Samane._inno = "";
                            Samane._Subject_Sorathesab = 0;
                            Samane._Sstid = "";
                            Samane._Sstid1 = "";
                            Samane._Uid = "";
                            Samane._ReferenceNumber = "";
                            Samane._Type_Tasviye = 1;
                            // cmbOlgo_Khed index 0 is stored as 1, index 1 as 2, and so on; with
                            // nothing selected (index -1) it stores 0.
                            Samane._Olgo = cmbOlgo_Khed.SelectedIndex + 1;
                            Samane._ID_tbl_F = long.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString());
                            Samane._Type_tbl_F = "tbl_FF_KHed";
                            Samane.Insert();

                            // One log entry is written per processed row, after its Insert. It
                            // carries the invoice number, the counterpart name, today's date and
                            // the user from the first row of GlobalVars.dtPermissionUser.
                            log_class._Log_Description = "*فاکتور خدمت انتخاب شده به حالت ارسال نشده منتقل میشود*" + Environment.NewLine;
                            log_class._Log_Description += "شماره فاکتور : " + dgKhed["N_FF_KHed", i].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "طرفحساب فاکتور : " + dgKhed["Name_TarafHesab_KHed", i].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ : " + Shamsi_Date.miladi_to_shamsi(DateTime.Now) + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            log_class._Form_Name = "فرم سامانه مودیان";
                            log_class.insert();
                        }
                    }
                    // The refresh runs only after every ticked row passed; any early return skips
                    // it.
                    Search_Khed();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception Err)
            {
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Opens the edit dialog for the first ticked row only, and the break ends the loop once
        /// that dialog closes. Search_Khed runs afterwards even if no row was ticked, but the
        /// MySelf rejection returns before reaching it.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgKhed.Rows.Count > 0)
                {
                    for (i = 0; i < dgKhed.Rows.Count; i++)
                    {
                        if (dgKhed["Select_Forosh_Khed", i].Value != null &&
                            dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty &&
                            Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()) == true)
                        {
                            dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgKhed["ID_tbl_Samane_Moadayan_KHed", i].Value.ToString()).ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                                {
                                    MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                            // The dialog gets the table name, the invoice ID and the record ID.
                            // ShowDialog blocks until it closes, so the refresh below sees any
                            // changes made in it.
                            frmEdit_Samane_Moadayan frmEdit_Samane_Moadayan = new frmEdit_Samane_Moadayan("tbl_FF_KHed", long.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString()), long.Parse(dgKhed["ID_tbl_Samane_Moadayan_Khed", i].Value.ToString()));
                            frmEdit_Samane_Moadayan.ShowDialog();
                            break;
                        }
                    }
                    Search_Khed();
                }
            }
            catch (Exception Err)
            {
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// indexx 1 prints the service-invoice list under the current filter; 2 prints the history
        /// of the current row's invoice. Any other value does nothing, and an empty grid prints
        /// nothing.
        /// </summary>
        void Print_Khed(int indexx)
        {
            try
            {
                if (dgKhed.Rows.Count > 0)
                {
                    if (indexx == 1)
                    {
                        string _Where_Random_Querey;
                        // An empty filter, or exactly "top(500)@", is replaced by "@"; any other
                        // stored filter is passed unchanged.
                        if (Where_Querey_In_Forosh_Khed == "" || Where_Querey_In_Forosh_Khed == "top(500)@") _Where_Random_Querey = "@";
                        else _Where_Random_Querey = Where_Querey_In_Forosh_Khed;

                        //-------------------------------------------List Factor Forosh Khedmat-------------------
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "List_F", 0,
                        GlobalVars.Global_ID_tbl_SalMaly, _Where_Random_Querey, "frmList_Forosh_Khedmat");
                        // The report window opens only when the procedure returns rows.
                        if (dtSearch.Rows.Count > 0)
                        {
                            new Reports.frmReport_Factor(dtSearch, "چاپ لیست فاکتورهای فروش خدمت", "0", "", "Factor_Khedmat_List").ShowDialog();
                        }
                    }
                    else if (indexx == 2)
                    {
                        // Uses CurrentRow rather than the ticked rows. With no current row this
                        // throws, and the catch shows the message.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan_Khed", "G_Tax", long.Parse(dgKhed["ID_tbl_FF_KHed", dgKhed.CurrentRow.Index].Value.ToString()),
                            GlobalVars.Global_ID_tbl_SalMaly, "", "frmSamane_Moadayan_Sam");
                        if (dtSearch.Rows.Count > 0) new Reports.frmReport_Factor(dtSearch, "چاپ جزئیات گردش فاکتور در سامانه مودیان", "", "", "G_Tax").ShowDialog();
                    }
                }
            }
            catch (Exception err)
            {
                MsgBox.ShowMessage(0, err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Print_Khed(1);
        }
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Print_Khed(2);
        }
        private void btnExport_Excel_Forosh_Khed_MouseHover(object sender, EventArgs e)
        {
            this.toolTip1.Show("خروجی اکسل لیست Ctrl+E", btnExport_Excel_Forosh_Khed);
        }

        private void btnBack_To_Ersl_Forosh_Khed_MouseHover(object sender, EventArgs e)
        {
            this.toolTip1.Show("برگشت به حالت ارسال نشده", btnBack_To_Ersl_Forosh_Khed);
        }

        private void btnSend_To_Ersl_Forosh_Khed_MouseHover(object sender, EventArgs e)
        {
            this.toolTip1.Show("ارسال به حالت ارسال شده", btnSend_To_Ersl_Forosh_Khed);
        }
        /// <summary>
        /// CheckedChanged fires both for the radio being unchecked and for the one being checked.
        /// Acting only when Checked is true lets the newly chosen option set the textboxes without
        /// the other handler undoing it. Each option leaves only its own box editable.
        /// </summary>
        private void rdoShamel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoShamel.Checked == true)
            {
                txtShamel.ReadOnly = false;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }

        private void rdoMosavi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMosavi.Checked == true)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = false;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }

        /// <summary>
        /// This option unlocks two boxes together, txtBozorgtar and txtKochektar, while the other
        /// options each unlock one.
        /// </summary>
        private void rdoBozorgtar_Kochektar_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBozorgtar_Kochektar.Checked == true)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = false;
                txtKochektar.ReadOnly = false;
            }
        }

        private void rdoNaMosavi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNaMosavi.Checked == true)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = false;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }
        /// <summary>
        /// Escape closes the form. Ctrl+E exports only while the first tab is selected and the
        /// export button is enabled. The exact comparison with Keys.Control means combinations such
        /// as Ctrl+Shift+E are ignored.
        /// </summary>
        private void frmSamane_Moadayan_Sam_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (this.tabControl1.SelectedTabIndex == 0)
            {
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_Forosh.Enabled) btnExport_Excel_Forosh_Click(null, null);
            }
        }
        /// <summary>
        /// Releases the form-level DataTables once the form has closed, so none of them may be used
        /// after this point.
        /// </summary>
        private void frmSamane_Moadayan_Sam_FormClosed(object sender, FormClosedEventArgs e)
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

        /// <summary>
        /// Container components are disposed only when disposing is true, meaning a call from
        /// Dispose() rather than from a finalizer. base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
