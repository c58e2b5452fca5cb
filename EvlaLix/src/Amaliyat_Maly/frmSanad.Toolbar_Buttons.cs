/*
 * Toolbar handlers for the accounting-document form: starting a new document, deleting the loaded
 * one, opening its attachments, closing the form and adding entry rows to the DGS2 grid. They
 * share form state: _ID_tbl_S1 (0 means nothing saved yet), dtOld_S1 (the loaded header row),
 * dtSearch (scratch query results) and the global GlobalVars.Update_Action, where "cancel" marks
 * pending edits and "ok" a completed save. btnNew_Click resets the form and ends by calling
 * Create_Number_S1 and Add_Datagrid_Row, and btnDel_Click calls btnNew_Click after a delete.
 * Deletes run through the shared DataLayer.DataAccessLayer.objTrans, which is committed here or
 * rolled back in the catch block.
 */
#region

using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using DorlaRex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using GlobalVars = ClassLayer.GlobalVars;

#endregion

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : Form
    {
        /// <summary>
        /// Resets the form to a blank temporary document, first asking whether pending edits should
        /// be saved. Each early return leaves the current document on screen.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            #region

            // Set by btnDel_Click when the document has vanished from the database, so no save
            // prompt is shown while the form closes.
            if (Close_This_Page_Without_Update == "Close_Without_Update") return;

            // Only a loaded document with unsaved edits takes this path; a saved, unchanged
            // document goes straight to the reset.
            if (_ID_tbl_S1 != 0 && GlobalVars.Update_Action == "cancel")
            {
                // Locked kinds (the "دائم" state, closing documents, profit-and-loss closing
                // documents, and opening documents after the first fiscal year) cannot be saved
                // from here, so the handler does nothing.
                if (dtOld_S1.Rows[0]["Vazyat_S1"].ToString() == "دائم" ||
                    dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Bastan_HesabHaye_Sod_Zyany" ||
                    dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Ekhtetamye") return;

                if (GlobalVars.Global_ID_tbl_SalMaly > 1 && dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Eftetahye") return;

                if (Call_From_Page == "frmAmaliyat_AvalDore" && GlobalVars.Update_Action == "ok") return;

                if (Call_From_Page != "" && GlobalVars.Update_Action == "ok") return;

                // If the current fiscal year already has a closing document, or (next query) a
                // profit-and-loss closing document, the year is treated as closed and nothing is
                // reset.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSanad");

                if (dtSearch.Rows.Count > 0) return;

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSanad");

                if (dtSearch.Rows.Count > 0) return;

                // Only the returned result matters below: Cancel saves, Yes aborts, and No
                // discards or rewrites the edits before resetting.
                DialogResult f = FarsiMessageBox.MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);

                if (f == DialogResult.Cancel)
                {
                    // btnSave_Click reports through GlobalVars.Update_Action: "ok" lets the reset
                    // go on, "cancel" means the save failed and the form stays as it is.
                    btnSave_Click(null, null);

                    if (GlobalVars.Update_Action == "ok")
                    {
                    }
                    else if (GlobalVars.Update_Action == "cancel")
                    {
                        GlobalVars.Update_Action = "cancel";

                        return;
                    }
                }
                else
                {
                    if (f == DialogResult.Yes) return;

                    if (f == DialogResult.No)
                    {
                        // An unbalanced opening document (LDiffrence not "0") opened from
                        // frmAmaliyat_AvalDore is deleted rather than kept. A No result to the
                        // second prompt calls Dell_Sanad_Eftetahiye and then continues with the
                        // reset, and any other result keeps the form.
                        if (Call_From_Page == "frmAmaliyat_AvalDore" && LDiffrence.Text != "0" && GlobalVars.Update_Action == "cancel")
                        {
                            string Str = "،بدلیل اینکه سند افتتاحیه تراز نمی باشد، سند افتتاحیه حذف می شود" + Environment.NewLine;
                            Str += "آیا ادامه می دهید ؟" + Environment.NewLine;

                            DialogResult f1 = FarsiMessageBox.MsgBox.ShowMessage(0, Str, "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);

                            if (f1 == DialogResult.No)
                            {
                                GlobalVars.Update_Action = "cancel";
                                Dell_Sanad_Eftetahiye();
                            }
                            else
                            {
                                GlobalVars.Update_Action = "cancel";
                                return;
                            }
                        }
                        else
                        {
                            // For the other discard cases, Rewrite_Sanad must succeed or the reset
                            // is abandoned.
                            if (!Rewrite_Sanad()) return;

                            Insert_Between_Row1 = false;
                        }
                    }
                }
            }
            else if (_ID_tbl_S1 == 0 && DGS2.Rows.Count > 0)
            {
                DialogResult f = FarsiMessageBox.MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);

                if (f == DialogResult.Cancel)
                {
                    btnSave_Click(null, null);

                    if (GlobalVars.Update_Action == "ok")
                    {
                        // After a successful save the id is cleared and the cached attachment and
                        // search tables are released before the form is rebuilt.
                        _ID_tbl_S1 = 0;

                        GlobalVars.dtPeyvast = null;

                        dtOld_files_S1.Dispose();
                        dtSearch.Dispose();
                    }

                    else if (GlobalVars.Update_Action == "cancel") return;
                }
                else if (f == DialogResult.Yes)
                {
                    return;
                }
            }
            Insert_Between_Row1 = false;

            ShamsiDate SH = new ShamsiDate();

            // Dates are stored in Shamsi form. TDate_Create adds the time, for example the Shamsi
            // date, then "_", then "14:05:09".
            TDate_S1.Text = SH.miladi_to_shamsi(DateTime.Now);
            TDate_Create.Text = SH.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");

            _ID_tbl_S1 = 0;

            GlobalVars.Global_ID_tbl_S1 = 0;

            // Attachments held in GlobalVars.dtPeyvast belong to the previous document and must be
            // dropped, or they would attach to the new one.
            if (GlobalVars.dtPeyvast != null)
            {
                GlobalVars.dtPeyvast.Dispose();

                GlobalVars.dtPeyvast = null;
            }
            // No record exists yet, so delete and related-document actions are disabled.
            btnDel.Enabled = false;
            btnMortabet_Sanad.Enabled = false;

            tbl_S1_Descript_KeyDown = "";
            tbl_S2_Descript_KeyDown = "";

            TNumber_AtS1.Text = "";
            txtDesc_S1.Text = "";

            LType_S1.Text = "عمومی";
            LVazyat_S1.Text = "موقت";

            TJ_Bedehkar_S1.Text = "0";
            TJ_Bestankar_S1.Text = "0";
            LDiffrence.Text = "0";

            DGS2.Rows.Clear();

            LName_Hesab_Tafsil.Text = "";
            LName_Hesab_Moein.Text = "";
            LName_Hesab_Kol.Text = "";
            LName_Hesab_Group.Text = "";

            // The new document number is created before the first grid row is added.
            // Add_Datagrid_Row can still add no row if the fiscal year is closed.
            Create_Number_S1();

            Add_Datagrid_Row();

            ROW_NUMBER_tbl_S1 = 0;

            // The fresh document counts as pending, so the next New or close asks about saving.
            GlobalVars.Update_Action = "cancel";

            LState.Text = "";

            #endregion
        }

        /// <summary>
        /// Deletes the loaded document after checking permission, that it still exists, its kind,
        /// its state, the cost-calculation date and that the year is not closed. Child rows,
        /// attachments and the header are removed in one transaction, together with a log entry on
        /// the main path.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            #region

            try
            {
                #region

                // A null row from GetUserPermission means the user lacks the itmSanad_Del
                // permission.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmSanad_Del");

                if (dr == null)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف سند را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return;
                }

                // Re-reads the header by id and fiscal year; an empty result means it was deleted
                // elsewhere, so the form closes without its save prompt.
                dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + _ID_tbl_S1 + " and ID_tbl_SalMaly=" +
                                           GlobalVars.Global_ID_tbl_SalMaly);

                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return;
                }

                // The database row exists but dtOld_S1 is empty, so the type and state checks
                // below cannot be read and the document is deleted directly, without confirmation
                // or log.
                if (dtOld_S1.Rows.Count <= 0 && _ID_tbl_S1 != 0)
                {
                    s2_class._ID_tbl_S1 = _ID_tbl_S1;

                    // Lines are removed before attachments and header so no child rows point to a
                    // missing header. A false result is turned into an exception so the catch
                    // block rolls the shared transaction back.
                    if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                    files_S1_class._ID_tbl = _ID_tbl_S1;
                    files_S1_class._Typ_Tbl = "tbl_S1";

                    if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                    s1_class._ID_tbl_S1 = _ID_tbl_S1;

                    if (!s1_class.Delete_Taransaction()) throw new Exception();

                    // The transaction is cleared to null after commit because the catch and later
                    // calls test objTrans for null.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    _ID_tbl_S1 = 0;

                    btnNew_Click(null, null);

                    LState.Text = "سند حذف گردید.";

                    return;
                }
                else
                {
                    #region

                    // Documents produced by other modules, and opening, closing and
                    // profit-and-loss closing documents, must be deleted from their own pages.
                    if (dtOld_S1.Rows[0]["Type_S1"].ToString().Trim() == "سایر سیستم ها" ||
                        dtOld_S1.Rows[0]["Type_ES1"].ToString().Trim() == "Sayer")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".برای حذف سند به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    if (dtOld_S1.Rows[0]["Type_ES1"].ToString().Trim() == "Eftetahye")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".برای حذف سند افتتاحیه به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    if (dtOld_S1.Rows[0]["Type_ES1"].ToString().Trim() == "Ekhtetamye")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".برای حذف سند اختتامیه به صفحه بستن سال مالی مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    if (dtOld_S1.Rows[0]["Type_ES1"].ToString().Trim() == "Bastan_HesabHaye_Sod_Zyany")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".برای حذف سند حسابهای سود و زیانی به صفحه بستن حسابهای سود و زیانی مراجعه نمایید", "خطا", "تایید", "بله",
                            "انصراف", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    #endregion

                    // A document in the "دائم" state cannot be deleted.
                    if (dtOld_S1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    // Takes the End_Date of the newest cost-calculation record of this fiscal
                    // year; if Check_Date_IS_LowerEqual_Or_No returns false for the document date
                    // against it, deletion is refused.
                    dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");

                    if (dtSearch.Rows.Count > 0)
                    {
                        if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_S1.Rows[0]["Date_S1"].ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ سند قبل از محاسبه بهای تمام شده می باشد، امکان ویرایش وجود ندارد", "!خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            return;
                        }
                    }

                    // A closing document in the year, or a profit-and-loss closing document (next
                    // query), blocks deletion.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSanad");

                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSanad");

                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله",
                            "انصراف", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    DialogResult f = FarsiMessageBox.MsgBox.ShowMessage(0, "سند مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    // The No result is the one that goes on with the deletion.
                    if (f == DialogResult.No)
                    {
                        #region

                        Cursor = Cursors.WaitCursor;

                        // When Check_Mnd_And_Type_Mnd_Hesab_Sandog_When_Deleting rejects the old
                        // rows, the delete stops before any statement runs.
                        if (!sarfasl_class.Check_Mnd_And_Type_Mnd_Hesab_Sandog_When_Deleting(dtOld_S1)) return;

                        s2_class._ID_tbl_S1 = _ID_tbl_S1;

                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                        files_S1_class._ID_tbl = _ID_tbl_S1;
                        files_S1_class._Typ_Tbl = "tbl_S1";

                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                        s1_class._ID_tbl_S1 = _ID_tbl_S1;

                        if (!s1_class.Delete_Taransaction()) throw new Exception();

                        // The log text is built from dtOld_S1 and inserted inside the same
                        // transaction, so the log entry and the deletion commit or roll back
                        // together.
                        log_class._Log_Description = "";

                        log_class._Log_Description += "*حذف سند*" + Environment.NewLine;
                        log_class._Log_Description += "شماره سند : " + dtOld_S1.Rows[0]["Number_S1"] + Environment.NewLine;
                        log_class._Log_Description += "شماره عطف سند : " + dtOld_S1.Rows[0]["ID_tbl_S1"] + Environment.NewLine;
                        log_class._Log_Description += "تاریخ : " + dtOld_S1.Rows[0]["Date_S1"] + Environment.NewLine;
                        log_class._Log_Description += "شرح سند : " + dtOld_S1.Rows[0]["Desc_S1"] + Environment.NewLine;
                        log_class._Log_Description += "جمع سند : " + dtOld_S1.Rows[0]["J_S1"] + Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dtOld_S1.Rows[0]["Username"] + Environment.NewLine;

                        log_class._Form_Name = "فرم ثبت سند";

                        if (!log_class.insert1()) throw new Exception();

                        DataLayer.DataAccessLayer.objTrans.Commit();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;

                        // Clearing the grid first means btnNew_Click finds no rows and skips its
                        // save prompt.
                        DGS2.Rows.Clear();

                        // LCount_S1 holds the document count as text, so it is parsed and
                        // decremented, for example "42" becomes "41".
                        LCount_S1.Text = (long.Parse(LCount_S1.Text.Trim()) - 1).ToString();
                        _ID_tbl_S1 = 0;

                        Cursor = Cursors.Default;

                        GlobalVars.Update_Action = "cancel";

                        btnNew_Click(null, null);

                        LState.Text = "سند حذف گردید.";

                        #endregion
                    }
                }

                Cursor = Cursors.Default;

                #endregion
            }
            catch (Exception ex)
            {
                #region

                // The exception message is shown, and any open transaction is rolled back so no
                // partial delete stays. Exceptions thrown with no text show the default .NET
                // message.
                Cursor = Cursors.Default;

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }

                #endregion
            }
            finally
            {
                // con1 is closed on every exit from the try block, including the early returns.
                DataLayer.DataAccessLayer.con1.Close();
            }

            #endregion
        }

        /// <summary>
        /// Opens the attachment dialog with the loaded document's state, or "موقت" for a document
        /// not loaded from the database.
        /// </summary>
        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            #region

            if (dtOld_S1.Rows.Count > 0) new frmPeyvast_S1(0, dtOld_S1.Rows[0]["Vazyat_S1"].ToString()).ShowDialog();
            else new frmPeyvast_S1(0, "موقت").ShowDialog();

            #endregion
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            #region

            Close();

            #endregion
        }

        /// <summary>
        /// Appends one empty entry row to DGS2 unless the year is closed or the loaded document is
        /// locked, then focuses it and calls btnSoldalin_Click.
        /// </summary>
        private void Add_Datagrid_Row()
        {
            #region

            try
            {
                // With a closing document in the year, no rows may be added at all.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSanad");

                if (dtSearch.Rows.Count > 0) return;

                // These checks apply only to a document loaded from the database; a new document
                // always gets a row.
                if (dtOld_S1.Rows.Count > 0 && _ID_tbl_S1 > 0)
                {
                    if (dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Bastan_HesabHaye_Sod_Zyany" ||
                        dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Ekhtetamye") return;

                    if (GlobalVars.Global_ID_tbl_SalMaly > 1 && dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Eftetahye") return;

                    if (dtOld_S1.Rows[0]["Vazyat_S1"].ToString() == "دائم") return;
                }

                // The 27 default values are given in grid-column order, so their number and order
                // must match the DGS2 columns. Amount-like fields start at "0", and the row is
                // tagged "فرم سند" and "tbl_S1".
                DGS2.Rows.Add(false, "", "", "", "", "", "", "0", "0", "", "0", "", "0", "0", "0", "0", "0", "فرم سند", "", "0", "tbl_S1", "0", "", "0", "0", "0", "0");

                if (DGS2.Rows.Count > 1)
                {
                    // The new row copies the previous row's Desc_S2, so consecutive entries keep
                    // the same description unless edited.
                    if (DGS2.Rows[DGS2.Rows.Count - 2].Cells["Desc_S2"].Value != null) DGS2.Rows[DGS2.Rows.Count - 1].Cells["Desc_S2"].Value = DGS2.Rows[DGS2.Rows.Count - 2].Cells["Desc_S2"].Value.ToString();
                }

                // Puts the cursor on column index 2 of the new row so typing starts there.
                DGS2.GridNavigator.Select(DGS2.Rows[DGS2.Rows.Count - 1], DGS2.Columns[2]);

                btnSoldalin_Click(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

            #endregion
        }

        /// <summary>
        /// Adds a row and marks the document as having pending edits. If the current row has an
        /// account code, it also fixes that row's amounts and adds one more row.
        /// </summary>
        private void btnAdd_Row_Click(object sender, EventArgs e)
        {
            #region

            try
            {
                Add_Datagrid_Row();

                GlobalVars.Update_Action = "cancel";

                // Tries once more when the grid is still empty, because the first call may have
                // added nothing.
                if (DGS2 == null || DGS2.Rows.Count <= 0) Add_Datagrid_Row();

                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Trim() != "")
                {
                    // Amounts are parsed after removing thousands separators, so "1,500" reads as
                    // 1500. If both debit and credit are nonzero, the credit is set to "0" and the
                    // debit is kept.
                    if (double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value.ToString().Replace(",", "").Trim()) != 0 &&
                        double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value.ToString().Replace(",", "").Trim()) !=
                        0) DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value = "0";

                    Add_Datagrid_Row();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

            #endregion
        }
    }
}
