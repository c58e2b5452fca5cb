/*
 * Handles the grid and buttons that link a set of marketers (one grid row each) to one chosen
 * commission, saved under a shared set number. Grid events fill rows through a modal search
 * dialog, exchanging the name and ID via GlobalVars. Saving first runs
 * Check_SetMoh_Porsant_Bazaryab_Values, then either inserts every row under a free number or
 * deletes and re-inserts the rows of the number being edited. Save and delete both work through
 * the static DataAccessLayer.objTrans: they commit it on success, roll it back in the catch block,
 * and always close con1. NuSetMoh_Porsant_Bazaryab1 is 0 for a new entry and holds the loaded set
 * number when editing; btnNew resets it.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using ClassLayer.Forosh_Bzy;

namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : Form
    {
        #region Events
        /// <summary>
        /// Opens the marketer search only when the current row's name cell is selected.
        /// Double-clicks on a header (RowIndex below 0) or on an empty grid are ignored.
        /// </summary>
        private void dgSetMoh_Porsant_Bazaryab_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            if (dgSetMoh_Porsant_Bazaryab.Rows.Count <= 0 || e.RowIndex < 0)
                return;
            try
            {
                if (dgSetMoh_Porsant_Bazaryab["Name_TarafHesab_dgSetMoh_Porsant_Bazaryab", dgSetMoh_Porsant_Bazaryab.CurrentRow.Index].Selected)
                {
                    // The current name and ID are copied into the globals before the dialog opens,
                    // so closing it without a choice writes the cell's own values back unchanged.
                    GlobalVars.Global_Search_Str = "";
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgSetMoh_Porsant_Bazaryab["Name_TarafHesab_dgSetMoh_Porsant_Bazaryab", dgSetMoh_Porsant_Bazaryab.CurrentRow.Index].Value.ToString();
                    GlobalVars.Global_ID_tbl = dgSetMoh_Porsant_Bazaryab["ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab", dgSetMoh_Porsant_Bazaryab.CurrentRow.Index].Value.ToString();
                    // ShowDialog blocks until the search form closes, so the two write-backs below
                    // read whatever that form left in the globals.
                    frmSearch_Select_TarafHesab frm = new frmSearch_Select_TarafHesab("frmFactor_Forosh(Bazaryab)");
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    dgSetMoh_Porsant_Bazaryab["Name_TarafHesab_dgSetMoh_Porsant_Bazaryab", dgSetMoh_Porsant_Bazaryab.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgSetMoh_Porsant_Bazaryab["ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab", dgSetMoh_Porsant_Bazaryab.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }



            catch (Exception x)
            {
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Space works like the name-cell double-click but on any cell. It has no RowIndex guard
        /// and relies on CurrentRow being set whenever rows exist.
        /// </summary>
        private void dgSetMoh_Porsant_Bazaryab_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgSetMoh_Porsant_Bazaryab.Rows.Count <= 0)
                return;
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Search_Str = "";
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgSetMoh_Porsant_Bazaryab["Name_TarafHesab_dgSetMoh_Porsant_Bazaryab", dgSetMoh_Porsant_Bazaryab.CurrentRow.Index].Value.ToString();
                    GlobalVars.Global_ID_tbl = dgSetMoh_Porsant_Bazaryab["ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab", dgSetMoh_Porsant_Bazaryab.CurrentRow.Index].Value.ToString();
                    frmSearch_Select_TarafHesab frm = new frmSearch_Select_TarafHesab("frmFactor_Forosh(Bazaryab)");
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    dgSetMoh_Porsant_Bazaryab["Name_TarafHesab_dgSetMoh_Porsant_Bazaryab", dgSetMoh_Porsant_Bazaryab.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgSetMoh_Porsant_Bazaryab["ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab", dgSetMoh_Porsant_Bazaryab.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }


            }



            catch (Exception x)
            {
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Funcations

        /// <summary>
        /// Runs every save precondition in order and stops at the first failure with its own
        /// message. It returns true only when all rows pass, and any exception is shown and counted
        /// as a failure.
        /// </summary>
        private bool Check_SetMoh_Porsant_Bazaryab_Values()
        {
            try
            {
                if (dgSetMoh_Porsant_Bazaryab.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".بازاریاب وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // When editing, Chek_AllReady_Updated is checked against the snapshot
                // dt_Old_Update_SetMoh_Porsant_Bazaryab. If it returns false, the form is reset to
                // a blank new entry and saving stops without a message of its own.
                if (NuSetMoh_Porsant_Bazaryab1 > 0 && !SetMoh_Porsant_Bazaryab_Class.Chek_AllReady_Updated(dt_Old_Update_SetMoh_Porsant_Bazaryab, NuSetMoh_Porsant_Bazaryab1))
                {
                    this.NuSetMoh_Porsant_Bazaryab1 = 0;
                    this.btnNew_SetMoh_Porsant_Bazaryab_Click(null, null);
                    return false;
                }

                // The first check confirms the text is a valid Shamsi date. The second confirms it
                // falls inside the current fiscal year. On failure the text is selected so it can
                // be retyped.
                if (!tarikh_shamsi.Check_Date(txtDtSetMoh_Porsant_Bazaryab.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.txtDtSetMoh_Porsant_Bazaryab.Focus();
                    this.txtDtSetMoh_Porsant_Bazaryab.SelectAll();
                    return false;
                }

                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDtSetMoh_Porsant_Bazaryab.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.txtDtSetMoh_Porsant_Bazaryab.Focus();
                    this.txtDtSetMoh_Porsant_Bazaryab.SelectAll();
                    return false;
                }
                //---------------------------------------------------

                if (cmPorsant1.ValueMember == null || cmPorsant1.ValueMember == "" || cmPorsant1.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".پورسانت انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.cmPorsant1.Focus();
                    this.cmPorsant1.SelectAll();
                    return false;
                }

                // Each row is checked against tbl_Bzy for existence, an active State, and a
                // calculation type other than 0. Each row is then checked for duplicates and for
                // an existing link to this commission. The loop uses the form-level counter i,
                // which the save loops also reuse.
                for (i = 0; i < dgSetMoh_Porsant_Bazaryab.Rows.Count; i++)
                {
                    // The cell value goes through long.Parse before it is put into the SQL text. A
                    // non-numeric or empty ID throws, and the catch block reports the exception
                    // instead of running a query.
                    dtSearch = Porsant_Class.select("select State,Type_Mohasebe_Porsant_Bzy from tbl_Bzy where ID_tbl_Bzy=" + long.Parse(dgSetMoh_Porsant_Bazaryab["ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab", i].Value.ToString()).ToString());

                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, " بازاریاب وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // State is read as text and converted with Convert.ToBoolean, so the column
                    // must hold a value such as True/False.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0, " بازاریاب وارد شده در ردیف شماره " + (i + 1).ToString() + " غیر فعال شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Type_Mohasebe_Porsant_Bzy 0 is rejected here, so only marketers whose type
                    // is not 0 can be linked from this form.
                    if (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 0)
                    {
                        MsgBox.ShowMessage(0, " نوع محاسبه پورسانت برای بازاریاب وارد شده در ردیف شماره " + (i + 1).ToString() + " بصورت دستی تنظیم شده است. نمیتوانید از این صفحه بازاریاب را برای پورسانت ست کنید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }


                    //تکراری بودن بازاریاب وارد شده در گرید
                    for (int x = i + 1; x < dgSetMoh_Porsant_Bazaryab.Rows.Count; x++)
                    {
                        // Row i is compared only with later rows, so each pair is checked once and
                        // the later row is the one reported. Example: rows 1 and 3 share an ID, so
                        // the message names row 3.
                        if (dgSetMoh_Porsant_Bazaryab["ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab", i].Value.ToString() == dgSetMoh_Porsant_Bazaryab["ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab", x].Value.ToString())
                        {
                            MsgBox.ShowMessage(0, " بازاریاب وارد شده در ردیف شماره " + (x + 1).ToString() + " تکراری می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    // For a new entry, any existing link between this marketer and the selected
                    // commission blocks the save. The message names the set number that already
                    // holds the link.
                    if (NuSetMoh_Porsant_Bazaryab1 <= 0)
                    {
                        //بازاریاب وارد شده قبلا به یک پورسانت لینک داده شده است
                        dtSearch = Porsant_Class.select("select NuSetMoh_Porsant_Bazaryab from tbl_SetMoh_Porsant_Bazaryab where ID_tbl_Bzy=" + long.Parse(dgSetMoh_Porsant_Bazaryab["ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab", i].Value.ToString()).ToString() + " and ID_tbl_Porsant=" + long.Parse(cmPorsant1.SelectedValue.ToString()).ToString());

                        if (dtSearch.Rows.Count > 0)
                        {

                            string str = " بازاریاب وارد شده در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                            str += " قبلا به پورسانت مورد نظر لینک داده شده است " + Environment.NewLine;
                            str += " در شماره ست کردن بازاریاب به پورسانت " + dtSearch.Rows[0]["NuSetMoh_Porsant_Bazaryab"].ToString() + Environment.NewLine;
                            MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    // When editing, a link found under the set number being edited is allowed,
                    // because that set is deleted and re-inserted on save. Example: editing 12
                    // with the link found in 12 passes; finding it in 9 fails.
                    if (NuSetMoh_Porsant_Bazaryab1 > 0)
                    {
                        dtSearch = Porsant_Class.select("select NuSetMoh_Porsant_Bazaryab from tbl_SetMoh_Porsant_Bazaryab where ID_tbl_Bzy=" + long.Parse(dgSetMoh_Porsant_Bazaryab["ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab", i].Value.ToString()).ToString() + " and ID_tbl_Porsant=" + long.Parse(cmPorsant1.SelectedValue.ToString()).ToString());
                        if (dtSearch.Rows.Count > 0 && NuSetMoh_Porsant_Bazaryab1 != long.Parse(dtSearch.Rows[0]["NuSetMoh_Porsant_Bazaryab"].ToString()))
                        {

                            string str = " بازاریاب وارد شده در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                            str += " قبلا به پورسانت مورد نظر لینک داده شده است " + Environment.NewLine;
                            str += " در شماره ست کردن بازاریاب به پورسانت " + dtSearch.Rows[0]["NuSetMoh_Porsant_Bazaryab"].ToString() + Environment.NewLine;
                            MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }


                    }
                }

                return true;
            }
            catch (Exception x)
            {
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion

        #region Buttom
        /// <summary>
        /// The wait cursor is reset on every exit: a failed check, both success returns, and the
        /// catch block.
        /// </summary>
        private void btnSave_SetMoh_Porsant_Bazaryab_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (Check_SetMoh_Porsant_Bazaryab_Values() == false)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                //Insert
                if (NuSetMoh_Porsant_Bazaryab1 == 0)
                {
                    //تنظیم شماره جدید :
                    int flag = 1;
                    // Starting from the number shown in the text box, this probes upward one step
                    // at a time until no row uses it. Example: text 5 with 5 and 6 taken ends at
                    // 7. If the max query gives no value, the text is set to "1" and probed again.
                    while (flag == 1)
                    {
                        dtSearch = Porsant_Class.select("select NuSetMoh_Porsant_Bazaryab from tbl_SetMoh_Porsant_Bazaryab where NuSetMoh_Porsant_Bazaryab=" + long.Parse(txtNuSetMoh_Porsant_Bazaryab.Text).ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            flag = 1;
                            dtSearch = Porsant_Class.select("select max(NuSetMoh_Porsant_Bazaryab) as NuSetMoh_Porsant_Bazaryab from tbl_SetMoh_Porsant_Bazaryab");

                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["NuSetMoh_Porsant_Bazaryab"].ToString() != "")
                                this.txtNuSetMoh_Porsant_Bazaryab.Text = (long.Parse(this.txtNuSetMoh_Porsant_Bazaryab.Text) + 1).ToString();
                            else
                                this.txtNuSetMoh_Porsant_Bazaryab.Text = "1";
                        }
                        else
                            flag = 0;

                    }

                    // The shared class fields hold the header values. Only _ID_tbl_Bzy changes
                    // inside the loop, so each Insert_Taransaction call writes one marketer row
                    // under the same number, date, commission and user.
                    SetMoh_Porsant_Bazaryab_Class._NuSetMoh_Porsant_Bazaryab = long.Parse(this.txtNuSetMoh_Porsant_Bazaryab.Text);
                    SetMoh_Porsant_Bazaryab_Class._DtSetMoh_Porsant_Bazaryab = this.txtDtSetMoh_Porsant_Bazaryab.Text;
                    SetMoh_Porsant_Bazaryab_Class._ID_tbl_Porsant = long.Parse(this.cmPorsant1.SelectedValue.ToString());

                    // A new entry is stamped with the logged-in user taken from the first row of
                    // dtPermissionUser.
                    SetMoh_Porsant_Bazaryab_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    for (i = 0; i < dgSetMoh_Porsant_Bazaryab.Rows.Count; i++)
                    {
                        SetMoh_Porsant_Bazaryab_Class._ID_tbl_Bzy = long.Parse(dgSetMoh_Porsant_Bazaryab["ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab", i].Value.ToString());
                        if (!SetMoh_Porsant_Bazaryab_Class.Insert_Taransaction())
                            throw new Exception();
                    }
                    // The saved number is recorded before logging, but btnNew below resets it to 0
                    // after the commit.
                    this.NuSetMoh_Porsant_Bazaryab1 = long.Parse(this.txtNuSetMoh_Porsant_Bazaryab.Text);

                    // ثبت عملیات در لاگ ------------------------------------
                    log_class._Log_Description = "*ثبت ست کردن پورسانت به بازاریاب*" + Environment.NewLine;
                    log_class._Log_Description += " شماره: " + txtNuSetMoh_Porsant_Bazaryab.Text + Environment.NewLine;
                    log_class._Log_Description += " تاریخ: " + txtDtSetMoh_Porsant_Bazaryab.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم ست کردن پورسانت به بازاریاب";

                    // The log insert is the last step before Commit. If it fails, the throw sends
                    // control to the catch block, which rolls back all the row inserts as well.
                    if (!log_class.insert1())
                        throw new Exception();
                    // objTrans is committed, disposed and set to null. The null matters because
                    // the catch block only rolls back a non-null objTrans, so a later failure (for
                    // example while reloading the form) does not touch the finished transaction.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    // The form resets to a new blank entry, then the list of saved sets is
                    // reloaded so it includes this one.
                    btnNew_SetMoh_Porsant_Bazaryab_Click(null, null);
                    Load_cmdOld_SetMoh_Porsant_Bazaryab();

                    MsgBox.ShowMessage(0, "ست کردن پورسانت به بازاریاب با موفقیت ثبت گردید", "ثبت مساعده", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                   
                    this.Cursor = Cursors.Default;
                    return;
                }
                //Update
                else if (NuSetMoh_Porsant_Bazaryab1 != 0)
                {
                    // Editing replaces the set: all rows under the number are deleted, then every
                    // grid row is inserted again under the same number. Marketers removed from the
                    // grid therefore disappear, and new rows are added.
                    SetMoh_Porsant_Bazaryab_Class._NuSetMoh_Porsant_Bazaryab = NuSetMoh_Porsant_Bazaryab1;

                    if (!SetMoh_Porsant_Bazaryab_Class.Delete_Taransaction())
                        throw new Exception();

                    SetMoh_Porsant_Bazaryab_Class._NuSetMoh_Porsant_Bazaryab = NuSetMoh_Porsant_Bazaryab1;
                    SetMoh_Porsant_Bazaryab_Class._DtSetMoh_Porsant_Bazaryab =this.txtDtSetMoh_Porsant_Bazaryab.Text;
                    SetMoh_Porsant_Bazaryab_Class._ID_tbl_Porsant = long.Parse(this.cmPorsant1.SelectedValue.ToString());
                    // The user ID comes from the loaded set's first row, not from the current
                    // user, so the re-inserted rows keep the original creator.
                    SetMoh_Porsant_Bazaryab_Class._ID_tbl_Users = int.Parse(this.dtSetMoh_Porsant_Bazaryab.Rows[0]["ID_tbl_Users"].ToString());
                    for (i = 0; i < dgSetMoh_Porsant_Bazaryab.Rows.Count; i++)
                    {
                        SetMoh_Porsant_Bazaryab_Class._ID_tbl_Bzy = long.Parse(dgSetMoh_Porsant_Bazaryab["ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab", i].Value.ToString());
                        if (!SetMoh_Porsant_Bazaryab_Class.Insert_Taransaction())
                            throw new Exception();
                    }

                    // The last-update date (Shamsi) and time (HH:mm:ss) are written after the
                    // rows, within the same transaction. _NuSetMoh_Porsant_Bazaryab is set again
                    // before this call.
                    SetMoh_Porsant_Bazaryab_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    SetMoh_Porsant_Bazaryab_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    SetMoh_Porsant_Bazaryab_Class._NuSetMoh_Porsant_Bazaryab = NuSetMoh_Porsant_Bazaryab1;

                    if (!SetMoh_Porsant_Bazaryab_Class.Update_LastUp_Taransaction())
                        throw new Exception();

                    // ثبت عملیات در لاگ ------------------------------------
                    log_class._Log_Description = "*ویرایش ست کردن پورسانت به بازاریاب*" + Environment.NewLine;
                    log_class._Log_Description += " شماره: " + txtNuSetMoh_Porsant_Bazaryab.Text + Environment.NewLine;
                    log_class._Log_Description += " تاریخ: " + txtDtSetMoh_Porsant_Bazaryab.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم ست کردن پورسانت به بازاریاب";

                    if (!log_class.insert1())
                        throw new Exception();
                    //-------------------------------------------



                    DataLayer.DataAccessLayer.objTrans.Commit();
                    // As in the insert path, nulling objTrans after the commit keeps the catch
                    // block from rolling back a finished transaction.
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                   


                    btnNew_SetMoh_Porsant_Bazaryab_Click(null, null);
                    Load_cmdOld_SetMoh_Porsant_Bazaryab();
                  

                    MsgBox.ShowMessage(0, "ست کردن پورسانت به بازاریاب با موفقیت ویرایش گردید", "ثبت مساعده", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    this.Cursor = Cursors.Default;
                    return;
                }
            }



            catch (Exception x)
            {
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // objTrans is rolled back only if it still exists. A failure raised before any
                // transactional call, or after the commit, skips this block.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed on every path, including the early return after a
                // failed check, since that return still runs finally.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Resets the form to a new entry: number 0, empty texts and an empty grid. It then loads a
        /// fresh number and the two lists and sets a default date. The save and delete flows and
        /// the editing check call it too, with null arguments.
        /// </summary>
        private void btnNew_SetMoh_Porsant_Bazaryab_Click(object sender, EventArgs e)
        {
            try
            {
                NuSetMoh_Porsant_Bazaryab1 = 0;
                this.txtNuSetMoh_Porsant_Bazaryab.Text = "";
                this.txtDtSetMoh_Porsant_Bazaryab.Text = "";
                // DataSource is cleared first, because rows cannot be cleared while the grid is
                // bound.
                this.dgSetMoh_Porsant_Bazaryab.DataSource = null;
                this.dgSetMoh_Porsant_Bazaryab.Rows.Clear();

                Create_Number_SetMoh_Porsant_Bazaryab();
                Load_cmdOld_SetMoh_Porsant_Bazaryab();
                Load_cmbOld_Porsant();
                // The default date takes the first five characters (year and separator) of the
                // fiscal year's end date and the month/day from today's Shamsi date. Example: end
                // date 1402/12/29 and today 1403/01/15 give 1402/01/15.
                this.txtDtSetMoh_Porsant_Bazaryab.Text =GlobalVars.Global_EndDate_SalMaly.Substring(0, 5) + tarikh_shamsi.miladi_to_shamsi(DateTime.Now).ToString().Substring(5, 5);

            }



            catch (Exception x)
            {
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Deletion needs both a selected saved set and a loaded set number; otherwise it returns
        /// with no message.
        /// </summary>
        private void btnDel_SetMoh_Porsant_Bazaryab_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmdOld_SetMoh_Porsant_Bazaryab.SelectedValue == null || cmdOld_SetMoh_Porsant_Bazaryab.Text.Trim() == "")
                    return;
                if (NuSetMoh_Porsant_Bazaryab1 == 0)
                    return;

                DialogResult dlg = MsgBox.ShowMessage(0, "ست کردن پورسانت به بازاریاب تعیین شده حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                if (dlg == DialogResult.No)
                {
                    // The in-use check looks up the combo's selected value in tbl_Moh_Porsant,
                    // while the delete below uses NuSetMoh_Porsant_Bazaryab1. The block stops the
                    // delete and names the first commission calculation found that uses this set.
                    dtSearch = Porsant_Class.select("select Nu from tbl_Moh_Porsant where NuSetMoh_Porsant_Bazaryab=" + int.Parse(cmdOld_SetMoh_Porsant_Bazaryab.SelectedValue.ToString()));

                    if (dtSearch.Rows.Count > 0)
                    {
                        string str = " ،مجاز به حذف ست کردن پورسانت به بازاریاب نمی باشید " + Environment.NewLine;
                        str += " از این گزینه در محاسبه پورسانت به شماره " + dtSearch.Rows[0]["Nu"].ToString() + Environment.NewLine;
                        str += " .استفاده شده است " + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    SetMoh_Porsant_Bazaryab_Class._NuSetMoh_Porsant_Bazaryab = NuSetMoh_Porsant_Bazaryab1;

                    if (!SetMoh_Porsant_Bazaryab_Class.Delete_Taransaction())
                        throw new Exception();

                    // ثبت عملیات در لاگ ------------------------------------
                    log_class._Log_Description = "*حذف ست کردن پورسانت به بازاریاب*" + Environment.NewLine;
                    log_class._Log_Description += " شماره: " + NuSetMoh_Porsant_Bazaryab1.ToString() + Environment.NewLine;
                    // The logged date is read from the first row of the loaded set table
                    // dtSetMoh_Porsant_Bazaryab.
                    log_class._Log_Description += " تاریخ: " + dtSetMoh_Porsant_Bazaryab.Rows[0]["DtSetMoh_Porsant_Bazaryab"] .ToString()+ Environment.NewLine;
                    log_class._Form_Name = "فرم ست کردن پورسانت به بازاریاب";

                    if (!log_class.insert1())
                        throw new Exception();
                    //------------------------------------


                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    btnNew_SetMoh_Porsant_Bazaryab_Click(null, null);

                    MsgBox.ShowMessage(0, ".ست کردن پورسانت به بازاریاب، حذف گردید", "حذف قیمت گذاری", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    

                }

            }



            catch (Exception x)
            {
                // A failed delete or log insert throws into this block, which rolls back the
                // pending transaction if one exists. The finally block then closes the connection.
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Closes the form without saving.
        /// </summary>
        private void btnBack_SetMoh_Porsant_Bazaryab_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion



    }
}
