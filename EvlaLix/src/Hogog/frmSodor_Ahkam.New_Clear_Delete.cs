/*
 * Handles the new, clear and delete actions of the personnel decree form, plus its keyboard
 * shortcuts and close prompt. ID_tbl_Sdr_Hkm1 is the shared state: zero means the form holds a
 * decree that has not been saved yet, and Clear_TexBoxes sets it back to zero. btnNew_Click may
 * call btnSave_Click and reads is_Save_Final to decide whether to reset the form. btnDel_Click
 * runs a chain of usage checks, each of which can stop it, then deletes the decree's rows, writes
 * a log entry and commits DataAccessLayer.objTrans. Shortcuts call the same handlers, but only
 * while their buttons are enabled.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Hogog;
using DataLayer;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmSodor_Ahkam : Form
    {
        #region btnNew_Click
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // A zero ID means the form holds a decree that has not been saved. The user is
                // asked whether to save before the form is wiped.
                if (ID_tbl_Sdr_Hkm1 == 0)
                {
                    DialogResult c = MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟",
             "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    // The Cancel result is the one that triggers a save. If btnSave_Click leaves
                    // is_Save_Final false, the save did not finish, so the handler returns and
                    // keeps the user's input. If the save succeeded, control falls through to
                    // Clear_TexBoxes below.
                    if (c == DialogResult.Cancel)
                    {
                        // Passing null sender and args is fine here because btnSave_Click is
                        // called directly, not through a UI event.
                        btnSave_Click(null, null);
                        if (is_Save_Final)
                        {
                        }
                        else if (is_Save_Final == false)
                        { this.Cursor = Cursors.Default; return; }
                    }
                    else if (c == DialogResult.Yes)
                    { this.Cursor = Cursors.Default; return; }
                    else if (c == DialogResult.No)
                    { this.Cursor = Cursors.Default; Clear_TexBoxes(); return; }

                }
                else if (ID_tbl_Sdr_Hkm1 != 0 && is_Save_Final == false)
                {
                    // When this flag holds "Close_Without_Update", the form is reset without
                    // asking. The flag is set outside this method.
                    if (Close_This_Page_Without_Update == "Close_Without_Update") { Clear_TexBoxes(); return; }
                    // This covers a loaded decree that has not been finally saved. The result
                    // handling matches the first branch, except that No falls through to the clear
                    // below instead of returning early. A loaded decree with is_Save_Final true
                    // skips both branches and is cleared directly.
                    DialogResult s = MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟",
            "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
           MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    if (s == DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);
                        if (is_Save_Final)
                        {
                        }
                        else if (is_Save_Final == false)
                        { this.Cursor = Cursors.Default; return; }
                    }
                    else if (s == DialogResult.Yes)
                    { this.Cursor = Cursors.Default; return; }
                    else if (s == DialogResult.No)
                    { }

                }
                // Reached after a successful save, after No in the second branch, or for an
                // already-saved decree.
                Clear_TexBoxes();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message,
       "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Clear_TexBoxes
        /// <summary>
        /// Resets the form so it can take a new decree. Setting the ID to zero and is_Save_Final to
        /// false is what makes btnNew_Click and btnSave_Click treat the next entry as new. Delete
        /// is disabled because there is no stored row to remove, and the controls that btnDel_Click
        /// may have locked are re-enabled.
        /// </summary>
        private void Clear_TexBoxes()
        {
            try
            {
                ID_tbl_Sdr_Hkm1 = 0;
                btnSave.Enabled = true;
                btnDel.Enabled = false;
                cmbHokm.Enabled = true;
                is_Save_Final = false;
                cmbN_Sdr_Hkm.Enabled = true;
                cmbSearch_TarafHesab.Enabled = true;
                txtSearch_TarafHesab.Enabled = true;
                dgTarafHesab.Enabled = true;
                chkSerach_Tarafhesab.Enabled = true;
                // Reloads the decree numbers and base lists before the combo indexes are reset
                // below. SelectedIndex = 0 throws if a combo has no items. The catch then reports
                // it, and every reset after that point is skipped.
                Load_Number_Hokm();
                Load_Etelaate_Paye();
                txtSearch_TarafHesab.Text = "";
                cmbType_Estekhdam.SelectedIndex = 0;
                cmbType_Gard.SelectedIndex = 0;
                // Numeric boxes get "0" rather than an empty string, while the date boxes below
                // are emptied.
                txtGrp.Text = "0";
                txtPye.Text = "0";
                txtDt_Sdr.Text = "";
                txtDt_RSdr.Text = "";
                txtDt_ESdr.Text = "";
                txtDt_BSdr.Text = "";
                txtDt_TSdr.Text = "";
                txtMblgHog_P_Roz.Text = "0";
                txtMblg_PMorkhsi_Roz.Text = "0";
                txtMblg_PGhybt_Roz.Text = "0";
                txtMblg_PMamor_Roz.Text = "0";
                txtMblg_PEzaf_Sat.Text = "0";
                txtMblg_PEzaf_Kar_Tatil_Sat.Text = "0";
                txtMblg_PKar_Tatil_Sat.Text = "0";
                txtHog_P_Sat.Text = "0";
                txtMblg_PTakh_Sat.Text = "0";
                txtMblg_PKasr_Sat.Text = "0";
                txtMblg_PMamor_Sat.Text = "0";
                txtMblg_PEzaf_Tld_Sat.Text = "0";
                cmbType_Vorod_Khoroj.SelectedIndex = 0;
                cmbType_Bime_Darayi.SelectedIndex = 0;
                chkBime_Mzy.Checked = false;
                txtHog_PRoz_Bime.Text = "0";
                cmbType_Malyat.SelectedIndex = 0;
                txtD_Mlyat.Text = "0";
                txtD_Moaf.Text = "0";
                chkEzaf_K_B.Checked = false;
                chkEzaf_T_B.Checked = false;
                chkEzaf_M_B.Checked = false;
                chkEzaf_K_M.Checked = false;
                chkEzaf_T_M.Checked = false;
                chkM_M.Checked = false;
                cmbType_Zakh_Mablag.SelectedIndex = 0;
                txtZakh_Mablag1.Text = "0";
                txtZakh_Mablag2.Text = "0";
                LState.Text = "";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message,
       "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Clear_TexBoxes1
        /// <summary>
        /// Zeroes only the twelve per-day and per-hour amount boxes. Type selectors, dates,
        /// insurance and tax fields are left as they are, unlike Clear_TexBoxes.
        /// </summary>
        private void Clear_TexBoxes1()
        {
            try
            {
                txtMblgHog_P_Roz.Text = "0";
                txtMblg_PMorkhsi_Roz.Text = "0";
                txtMblg_PGhybt_Roz.Text = "0";
                txtMblg_PMamor_Roz.Text = "0";
                txtMblg_PMamor_Sat.Text = "0";
                txtMblg_PEzaf_Sat.Text = "0";
                txtMblg_PEzaf_Kar_Tatil_Sat.Text = "0";
                txtMblg_PKar_Tatil_Sat.Text = "0";
                txtHog_P_Sat.Text = "0";
                txtMblg_PTakh_Sat.Text = "0";
                txtMblg_PKasr_Sat.Text = "0";
                txtMblg_PEzaf_Tld_Sat.Text = "0";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message,
       "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region btnDel_Click
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // The delete goes ahead only when the dialog returns DialogResult.No. Any other
                // result skips the whole body, although the finally block still closes con1.
                if (MsgBox.ShowMessage(0, "حکم پرسنلی مورد نظر حذف می شود آیا مطمئن هستید",
        "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
                {
                    // Checks that the row still exists. Another form may have deleted it since
                    // this one loaded it, and the delete stops if so.
                    dtSearch = sodor_Hokm_class.select("select ID_tbl_Sdr_Hkm from tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حکم پرسنلی توسط فرم دیگری حذف شده است",
        "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The stored procedure is queried in "Search_moh_Hog" mode with the decree ID
                    // and the current fiscal year (Global_ID_tbl_SalMaly). Any row means a monthly
                    // salary calculation uses this decree, and only the first row's Mh, N_Moh and
                    // Title_SalMaly are shown.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Search_moh_Hog", ID_tbl_Sdr_Hkm1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Save and delete are locked so the form cannot change a decree that later
                        // records depend on.
                        btnSave.Enabled = false;
                        btnDel.Enabled = false;
                        LState.Text = " از این حکم در محاسبه حقوق ماه " + dtSearch.Rows[0]["Mh"].ToString() + " به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است. ";
                        MsgBox.ShowMessage(0, LState.Text,
       "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This attendance check disables editing, records the use in LState and blocks
                    // the delete with a message.
                    dtSearch = s1_class.select(@"select top(1) N_Sabt_Karkard,Title_SalMaly
		                                        from tbl_Sabt_Karkard
		                                        inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
		                                        inner join tbl_SalMaly on tbl_Sabt_Karkard.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
		                                        where tbl_Aglm_Sabt_Karkard.ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString() + @" order by tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        btnSave.Enabled = false;
                        btnDel.Enabled = false;
                        cmbHokm.Enabled = false;
                        LState.Text = " از این حکم در ثبت کارکرد به شماره " + dtSearch.Rows[0]["N_Sabt_Karkard"].ToString() + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است. ";
                        MsgBox.ShowMessage(0, LState.Text,
       "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Checks the advance-payment records. The same block-and-lock pattern is used,
                    // and cmbHokm stays enabled here.
                    dtSearch = s1_class.select(@"select Title_SalMaly,N_Ms from tbl_Ms
                                                inner join tbl_Aglm_Ms on tbl_Ms.ID_tbl_Ms=tbl_Aglm_Ms.ID_tbl_Ms
                                                inner join tbl_SalMaly on tbl_Ms.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                where ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        btnSave.Enabled = false;
                        btnDel.Enabled = false;
                        LState.Text = " از این حکم در مساعده پرسنل به شماره " + dtSearch.Rows[0]["N_Ms"].ToString() + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است. ";
                        MsgBox.ShowMessage(0, LState.Text,
       "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Checks the yearly seniority reserve. The message shows only the fiscal year
                    // because this query selects no record number.
                    dtSearch = s1_class.select(@"select Title_SalMaly from tbl_San
                                                inner join tbl_Aglm_San on tbl_San.ID_tbl_San=tbl_Aglm_San.ID_tbl_San
                                                inner join tbl_SalMaly on tbl_San.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                where ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        btnSave.Enabled = false;
                        btnDel.Enabled = false;
                        LState.Text = " از این حکم در ذخیره سنوات سالیانه پرسنل در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است. ";
                        MsgBox.ShowMessage(0, LState.Text,
       "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Checks the final-settlement records, keeping only the newest match through
                    // top(1) and order by desc. Unlike the checks above, this block only shows a
                    // message and leaves the buttons and LState unchanged.
                    dtSearch = sodor_Hokm_class.select(@"select top(1) N_Pyk,Title_SalMaly
		                                        from tbl_Pyk
		                                        inner join tbl_Aglm_Pyk on tbl_Pyk.ID_tbl_Pyk=tbl_Aglm_Pyk.ID_tbl_Pyk
		                                        inner join tbl_SalMaly on tbl_Pyk.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
		                                        where tbl_Aglm_Pyk.ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString() + @" order by tbl_Pyk.ID_tbl_Pyk desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, " از این حکم در محاسبه پایانکار به شماره " + dtSearch.Rows[0]["N_Pyk"].ToString() + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است. ",
        "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Checks the Eid bonus records in the same way as the final-settlement check:
                    // a message only, with no button lock.
                    dtSearch = sodor_Hokm_class.select(@"select top(1) N_Eyd,Title_SalMaly
		                                        from tbl_Eyd
		                                        inner join tbl_Aglm_Eyd on tbl_Eyd.ID_tbl_Eyd=tbl_Aglm_Eyd.ID_tbl_Eyd
		                                        inner join tbl_SalMaly on tbl_Eyd.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
		                                        where tbl_Aglm_Eyd.ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString() + @" order by tbl_Eyd.ID_tbl_Eyd desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, " از این حکم در محاسبه عیدی به شماره " + dtSearch.Rows[0]["N_Eyd"].ToString() + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است. ",
        "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The delete runs only after every usage check has passed. The two amount
                    // tables are cleared by decree ID before the decree row itself. A false return
                    // from any step throws, so the catch block rolls back objTrans.
                    mablagh_MzyMostr_Sdr_Hkm_Class._ID_tbl_Sdr_Hkm = ID_tbl_Sdr_Hkm1;
                    if (!mablagh_MzyMostr_Sdr_Hkm_Class.Delete_BY_ID_tbl_Sdr_Hkm_Taransaction()) throw new Exception();

                    Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._ID_tbl_Sdr_Hkm = ID_tbl_Sdr_Hkm1;
                    if (!Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class.Delete_BY_ID_tbl_Sdr_Hkm_Taransaction()) throw new Exception();

                    sodor_Hokm_class._ID_tbl_Sdr_Hkm = ID_tbl_Sdr_Hkm1;
                    if (!sodor_Hokm_class.Delete_Taransaction()) throw new Exception();

                    // The log text is rebuilt from empty, so nothing is carried over from an
                    // earlier use of log_class. It records the decree number from cmbN_Sdr_Hkm and
                    // the user from the first row of dtPermissionUser.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*حذف حکم پرسنلی*" + Environment.NewLine;
                    log_class._Log_Description += "شماره حکم : " + cmbN_Sdr_Hkm.Text + Environment.NewLine;
                    log_class._Log_Description += "کاربر سیستم حذف کننده : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                    log_class._Form_Name = "فرم لیست حکم پرسنلی";
                    if (!log_class.insert1()) throw new Exception();

                    // Commits the shared static transaction, then disposes it and sets it to null.
                    // The catch block tests that null, so after a commit it does not try to roll
                    // back.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    // Clears the form first and then sets LState, because Clear_TexBoxes empties
                    // LState.
                    Clear_TexBoxes();
                    LState.Text = "حکم پرسنلی حذف گردید.";
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message,
       "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The null test is needed because an exception can be raised before any
                // transaction was started, for example by the first select.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit path, including the early returns from the usage checks.
                DataAccessLayer.con1.Close();
            }
        }
        #endregion

        #region frmSodor_Ahkam_KeyDown
        /// <summary>
        /// Ctrl+S saves, F4 deletes, Ctrl+N starts a new decree and Escape closes. Each shortcut
        /// fires only while its button is enabled, so the locks set by Clear_TexBoxes and
        /// btnDel_Click apply to the keyboard as well. The modifier test needs exactly Ctrl, so
        /// Ctrl+Shift+S does not save.
        /// </summary>
        private void frmSodor_Ahkam_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.S))
                if (btnSave.Enabled)
                    btnSave_Click(null, null);
            if ((e.KeyCode == Keys.F4))
                if (btnDel.Enabled)
                    btnDel_Click(null, null);
            if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.N))
                if (btnNew.Enabled)
                    btnNew_Click(null, null);
            // Close() raises FormClosing, so Escape also shows the exit prompt.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        /// <summary>
        /// Prompts on every close, including one started by Escape. The form closes only when the
        /// dialog returns Cancel; Yes and No both set e.Cancel and keep it open.
        /// </summary>
        private void frmSodor_Ahkam_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult a = MsgBox.ShowMessage(0, "برای خروج از صفحه مطمئن هستید؟",
         "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
        MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
            if (a == DialogResult.Cancel)
            { }
            else if (a == DialogResult.Yes)
                e.Cancel = true;
            else if (a == DialogResult.No)
                e.Cancel = true;
        }
        #endregion
    }
}
