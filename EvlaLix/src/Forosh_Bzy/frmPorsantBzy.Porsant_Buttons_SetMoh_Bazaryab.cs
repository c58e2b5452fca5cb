/*
 * Handles the button and selection events of the Porsant form: saving, clearing and deleting a
 * Porsant record, and loading and editing SetMoh_Porsant_Bazaryab sets. Save and delete run a
 * chain of *_Taransaction calls on the shared class objects Porsant_Class, Aglm_Porsant_Class and
 * KalaPorsant_Class, then commit or roll back DataLayer.DataAccessLayer.objTrans, and a finally
 * block closes con1. ID_tbl_Porsant1 holds the mode between calls: zero means the next save
 * inserts, and any other value means save updates that record and delete removes it. The set
 * section fills two combos from one DataTable, guarded by Load_SetMoh_Porsant_Flag, and fills a
 * grid of Bzy rows from a stored procedure.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using ClassLayer;
using FarsiMessageBox;


namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : Form
    {



        /// <summary>
        /// Saves the Porsant on screen in one transaction: the header, its Az/Ta/Mg range rows from
        /// dgAglmPorsant, the ticked rows of dgKalaPorsant, then a log entry. ID_tbl_Porsant1 picks
        /// the branch: zero inserts a new record and any other value edits that record. Any failed
        /// step throws, so the catch block rolls back the open transaction and the finally block
        /// closes con1.
        /// </summary>
        private void btnSave_Porsant_Click(object sender, EventArgs e)
        {


            try
            {

                // Runs the grid's end-edit handler once with null arguments before validation, so
                // its work is applied to the grid before any values are checked or read; the
                // calculation radio buttons make the same call.
                dgAglmPorsant_CellEndEdit(null, null);


                this.Cursor = Cursors.WaitCursor;
                // Check_Porsant_Values gates the save. On false the cursor is reset and nothing is
                // written, though the finally block still closes con1.
                if (Check_Porsant_Values() == false)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                #region View
                // Insert path: no record is loaded, so a new header row and all of its child rows
                // are created.
                if (ID_tbl_Porsant1 == 0)
                {
                    int i = 1;
                    #region Actions CmdBox_By_tbl_Porsant

                    // Loops until txtNuPorsant holds a number not already in tbl_Porsant. On each
                    // hit the typed number goes up by one, so a typed 5 with 5 and 6 taken ends as
                    // 7. The max query result is only tested for being non-empty, and if it is
                    // empty the number becomes 1. Non-numeric text makes long.Parse throw, and the
                    // catch block reports it.
                    while (i == 1)
                    {
                        dtSearch = Porsant_Class.select("select NuPorsant from tbl_Porsant where NuPorsant=" + long.Parse(txtNuPorsant.Text).ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            i = 1;
                            dtSearch = Porsant_Class.select("select max(NuPorsant) as NuPorsant from tbl_Porsant");
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["NuPorsant"].ToString() != "")
                                txtNuPorsant.Text = (long.Parse(txtNuPorsant.Text) + 1).ToString();
                            else
                                txtNuPorsant.Text = "1";
                        }
                        else
                            i = 0;

                    }
                    #endregion
                    #region GetInformation_&_Transaction
                    Porsant_Class._NuPorsant = long.Parse(txtNuPorsant.Text);
                    Porsant_Class._NaPorsant = txtNaPorsant.Text;
                    Porsant_Class._Dt1Porsant = txtDt1Porsant.Text;
                    Porsant_Class._Dt2Porsant = txtDt2Porsant.Text;

                    // Each radio group below writes only when a button is checked. With none
                    // checked, the shared class object keeps whatever value an earlier save left
                    // in it. When more than one test is true, the later assignment wins.
                    if (TypeFactor1.Checked == true)
                        Porsant_Class._TypeFactor = 1;
                    if (TypeFactor2.Checked == true)
                        Porsant_Class._TypeFactor = 2;
                    if (TypeFactor3.Checked == true)
                        Porsant_Class._TypeFactor = 3;

                    if (TypeMohasebe_TedMbg_KalaForosh1.Checked == true)
                        Porsant_Class._TypeMohasebe_TedMbg_KalaForosh = 1;
                    if (TypeMohasebe_TedMbg_KalaForosh2.Checked == true)
                        Porsant_Class._TypeMohasebe_TedMbg_KalaForosh = 2;

                    if (TypeMohasebe_DarsadMbg_Porsant1.Checked == true)
                        Porsant_Class._TypeMohasebe_DarsadMbg_Porsant = 1;
                    if (TypeMohasebe_DarsadMbg_Porsant2.Checked == true)
                        Porsant_Class._TypeMohasebe_DarsadMbg_Porsant = 2;

                    if (TypeMohasebe_SadePelekani_Porsant1.Checked == true)
                        Porsant_Class._TypeMohasebe_SadePelekani_Porsant = 1;
                    if (TypeMohasebe_SadePelekani_Porsant2.Checked == true)
                        Porsant_Class._TypeMohasebe_SadePelekani_Porsant = 2;

                    if (TypeMohasebe_TedMbg_FactorForosh1.Checked == true)
                        Porsant_Class._TypeMohasebe_TedMbg_FactorForosh = 1;
                    if (TypeMohasebe_TedMbg_FactorForosh2.Checked == true)
                        Porsant_Class._TypeMohasebe_TedMbg_FactorForosh = 2;
                    if (TypeMohasebe_TedMbg_FactorForosh3.Checked == true)
                        Porsant_Class._TypeMohasebe_TedMbg_FactorForosh = 3;


                    // The user ID comes from the first row of GlobalVars.dtPermissionUser and is
                    // stored on the record. The same value is used right after to find the new
                    // row.
                    Porsant_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // Insert_Taransaction reports failure by returning false. Throwing a bare
                    // Exception sends control to the catch block so the rollback runs.
                    if (!Porsant_Class.Insert_Taransaction())
                        throw new Exception();
                    // Reads the new ID as the highest ID_tbl_Porsant owned by this user. The query
                    // goes through select_Taransaction so it runs on the same transaction as the
                    // uncommitted insert.
                    dtSearch = Porsant_Class.select_Taransaction("select top(1) ID_tbl_Porsant from tbl_Porsant where ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Porsant desc");
                    ID_tbl_Porsant1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Porsant"].ToString());

                    //ارتباط پورسانت با آغاز و خاتمه
                    for (int j = 0; j < dgAglmPorsant.Rows.Count; j++)
                    {
                        // Each grid row becomes one tbl_Aglm_Porsant row linked to the new ID.
                        // Commas are stripped before parsing, so a cell showing 1,250,000 is
                        // stored as 1250000. An empty or null cell makes the parse throw, and the
                        // whole save rolls back.
                        Aglm_Porsant_Class._ID_tbl_Porsant = ID_tbl_Porsant1;
                        Aglm_Porsant_Class._Az = double.Parse(dgAglmPorsant["Az", j].Value.ToString().Replace(",", ""));
                        Aglm_Porsant_Class._Ta = double.Parse(dgAglmPorsant["Ta", j].Value.ToString().Replace(",", ""));
                        Aglm_Porsant_Class._Mg = double.Parse(dgAglmPorsant["Mg", j].Value.ToString().Replace(",", ""));

                        if (!Aglm_Porsant_Class.Insert_Taransaction())
                            throw new Exception();

                        //Show ID tbl_Aglm_Porsant In DataGrid
                        dtSearch = Porsant_Class.select_Taransaction("select max(ID_tbl_Aglm_Porsant) as ID_tbl_Aglm_Porsant from tbl_Aglm_Porsant  where ID_tbl_Porsant=" + ID_tbl_Porsant1.ToString());
                        // After each insert, the highest tbl_Aglm_Porsant ID for this Porsant is
                        // taken as the row just added, and that ID is written back into the grid's
                        // ID column.
                        dgAglmPorsant["ID_tbl_Aglm_Porsant", j].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Porsant"].ToString();
                    }

                    //ارتباط پورسانت با کالا
                    for (int j = 0; j < dgKalaPorsant.Rows.Count; j++)
                    {
                        // Only rows whose Select_Kala_Khedmat cell text converts to true are
                        // linked. Convert.ToBoolean throws on blank text, so a blank cell aborts
                        // the save instead of counting as unticked.
                        if (System.Convert.ToBoolean(dgKalaPorsant["Select_Kala_Khedmat", j].Value.ToString()) == true)
                        {
                            KalaPorsant_Class._ID_tbl_Porsant = ID_tbl_Porsant1;
                            KalaPorsant_Class._ID_tbl_Kala_Khedmat = long.Parse(dgKalaPorsant["ID_tbl_Kala_Khedmat", j].Value.ToString());
                            KalaPorsant_Class._Type_Kala_Khedmat = dgKalaPorsant["Type_Kala_Khedmat", j].Value.ToString();


                            if (!KalaPorsant_Class.Insert_Taransaction())
                                throw new Exception();
                        }
                    }


                    // The log text records the number, name and date range from the text boxes. If
                    // log_class.insert1 returns false, the save aborts like any other failed step.
                    log_class._Log_Description = "*ثبت پورسانت*" + Environment.NewLine;
                    log_class._Log_Description += " شماره: " + txtNuPorsant.Text + Environment.NewLine;
                    log_class._Log_Description += " نام: " + txtNaPorsant.Text + Environment.NewLine;
                    log_class._Log_Description += " تاریخ: " + txtDt1Porsant.Text + " _ " + txtDt2Porsant.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم ثبت پورسانت";
                    if (!log_class.insert1())
                        throw new Exception();


                    // Commit relies on objTrans having been set by the earlier transaction calls.
                    // Afterwards it is disposed and set to null, so the catch block and later
                    // saves find no open transaction.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    #endregion
                    // Resetting ID_tbl_Porsant1 to zero puts the form back into insert mode before
                    // the list is reloaded and the fields are cleared.
                    ID_tbl_Porsant1 = 0;
                    Load_cmbOld_Porsant();
                    Clear_Porsant();
                    MsgBox.ShowMessage(0, "پورسانت با موفقیت ثبت گردید", "ثبت مساعده", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    return;
                }

                #endregion

                #region Edit
                // Edit path: the loaded record keeps its key, and its child rows are replaced
                // rather than matched one by one.
                if (ID_tbl_Porsant1 != 0)
                {
                    // Unlike the insert path, _NuPorsant and _ID_tbl_Users are not assigned here;
                    // the header is addressed through _ID_tbl_Porsant, which is set before
                    // Update_Taransaction.
                    Porsant_Class._NaPorsant = txtNaPorsant.Text;
                    Porsant_Class._Dt1Porsant = txtDt1Porsant.Text;
                    Porsant_Class._Dt2Porsant = txtDt2Porsant.Text;


                    if (TypeFactor1.Checked == true)
                        Porsant_Class._TypeFactor = 1;
                    if (TypeFactor2.Checked == true)
                        Porsant_Class._TypeFactor = 2;
                    if (TypeFactor3.Checked == true)
                        Porsant_Class._TypeFactor = 3;

                    if (TypeMohasebe_TedMbg_KalaForosh1.Checked == true)
                        Porsant_Class._TypeMohasebe_TedMbg_KalaForosh = 1;
                    if (TypeMohasebe_TedMbg_KalaForosh2.Checked == true)
                        Porsant_Class._TypeMohasebe_TedMbg_KalaForosh = 2;

                    if (TypeMohasebe_DarsadMbg_Porsant1.Checked == true)
                        Porsant_Class._TypeMohasebe_DarsadMbg_Porsant = 1;
                    if (TypeMohasebe_DarsadMbg_Porsant2.Checked == true)
                        Porsant_Class._TypeMohasebe_DarsadMbg_Porsant = 2;

                    if (TypeMohasebe_SadePelekani_Porsant1.Checked == true)
                        Porsant_Class._TypeMohasebe_SadePelekani_Porsant = 1;
                    if (TypeMohasebe_SadePelekani_Porsant2.Checked == true)
                        Porsant_Class._TypeMohasebe_SadePelekani_Porsant = 2;

                    if (TypeMohasebe_TedMbg_FactorForosh1.Checked == true)
                        Porsant_Class._TypeMohasebe_TedMbg_FactorForosh = 1;
                    if (TypeMohasebe_TedMbg_FactorForosh2.Checked == true)
                        Porsant_Class._TypeMohasebe_TedMbg_FactorForosh = 2;
                    if (TypeMohasebe_TedMbg_FactorForosh3.Checked == true)
                        Porsant_Class._TypeMohasebe_TedMbg_FactorForosh = 3;

                    Porsant_Class._ID_tbl_Porsant = ID_tbl_Porsant1;
                    if (!Porsant_Class.Update_Taransaction())
                        throw new Exception();


                    //ارتباط پورسانت با آغاز و خاتمه
                    Aglm_Porsant_Class._ID_tbl_Porsant = ID_tbl_Porsant1;

                    // Every existing range row of this Porsant is deleted and the whole grid is
                    // inserted again. As a result, each row gets a new tbl_Aglm_Porsant ID, which
                    // the loop writes back to the grid.
                    if (!Aglm_Porsant_Class.Delete_By_ID_tbl_Porsant_Taransaction())
                        throw new Exception();

                    for (int j = 0; j < dgAglmPorsant.Rows.Count; j++)
                    {
                        Aglm_Porsant_Class._ID_tbl_Porsant = ID_tbl_Porsant1;
                        Aglm_Porsant_Class._Az = double.Parse(dgAglmPorsant["Az", j].Value.ToString().Replace(",", ""));
                        Aglm_Porsant_Class._Ta = double.Parse(dgAglmPorsant["Ta", j].Value.ToString().Replace(",", ""));
                        Aglm_Porsant_Class._Mg = double.Parse(dgAglmPorsant["Mg", j].Value.ToString().Replace(",", ""));

                        if (!Aglm_Porsant_Class.Insert_Taransaction())
                            throw new Exception();


                        //Show ID tbl_Aglm_Porsant In DataGrid
                        dtSearch = Porsant_Class.select_Taransaction("select max(ID_tbl_Aglm_Porsant) as ID_tbl_Aglm_Porsant from tbl_Aglm_Porsant  where ID_tbl_Porsant=" + ID_tbl_Porsant1.ToString());
                        dgAglmPorsant["ID_tbl_Aglm_Porsant", j].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Porsant"].ToString();
                    }


                    //ارتباط پورسانت با کالا
                    KalaPorsant_Class._ID_tbl_Porsant = ID_tbl_Porsant1;
                    // The linked Kala_Khedmat rows are replaced the same way: every link of this
                    // Porsant is deleted, then one is inserted per ticked grid row.
                    if (!KalaPorsant_Class.Delete_By_ID_tbl_Porsant_Taransaction())
                        throw new Exception();
                    for (int j = 0; j < dgKalaPorsant.Rows.Count; j++)
                    {
                        if (System.Convert.ToBoolean(dgKalaPorsant["Select_Kala_Khedmat", j].Value.ToString()) == true)
                        {
                            KalaPorsant_Class._ID_tbl_Porsant = ID_tbl_Porsant1;
                            KalaPorsant_Class._ID_tbl_Kala_Khedmat = long.Parse(dgKalaPorsant["ID_tbl_Kala_Khedmat", j].Value.ToString());
                            KalaPorsant_Class._Type_Kala_Khedmat = dgKalaPorsant["Type_Kala_Khedmat", j].Value.ToString();

                            if (!KalaPorsant_Class.Insert_Taransaction())
                                throw new Exception();
                        }
                    }


                    // Stamps the edited record with a last-update date, a Shamsi date converted
                    // from DateTime.Now, and a 24-hour time such as 14:05:09.
                    Porsant_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Porsant_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Porsant_Class._ID_tbl_Porsant = ID_tbl_Porsant1;
                    if (!Porsant_Class.Update_LastUp_Taransaction())
                        throw new Exception();



                    log_class._Log_Description = "*ویرایش پورسانت*" + Environment.NewLine;
                    log_class._Log_Description += " شماره: " + txtNuPorsant.Text + Environment.NewLine;
                    log_class._Log_Description += " نام: " + txtNaPorsant.Text + Environment.NewLine;
                    log_class._Log_Description += " تاریخ: " + txtDt1Porsant.Text + " _ " + txtDt2Porsant.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم ثبت پورسانت";
                    if (!log_class.insert1())
                        throw new Exception();


                    // Commits, disposes and clears the shared transaction exactly as the insert
                    // path does. ID_tbl_Porsant1 then returns to zero so the next save inserts.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    ID_tbl_Porsant1 = 0;
                    Clear_Porsant();
                    Load_cmbOld_Porsant();
                    MsgBox.ShowMessage(0, "پورسانت با موفقیت ویرایش گردید", "ثبت مساعده", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    return;

                }
                #endregion
            }
            catch (Exception ex)
            {
                // Every failure lands here, including the bare exceptions thrown above. The
                // message is shown, and if a transaction is still open it is rolled back so the
                // writes made through it are undone.
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every path, including the early return after failed validation, so con1
                // is closed after each save attempt.
                DataLayer.DataAccessLayer.con1.Close();
            }


        }
        /// <summary>
        /// Only resets the form through Clear_Porsant; no database work happens here.
        /// </summary>
        private void btnNew_Porsant_Click(object sender, EventArgs e)
        {
            Clear_Porsant();
        }
        /// <summary>
        /// Deletes the loaded Porsant, together with its range rows and Kala_Khedmat links, in one
        /// transaction. It refuses if any SetMoh_Porsant_Bazaryab set still refers to the Porsant.
        /// </summary>
        private void btnDel_Porsant_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires both a selection in cmbOld_Porsant and a non-zero ID_tbl_Porsant1, so
                // nothing is deleted while the form is in insert mode.
                if (cmbOld_Porsant.SelectedValue == null || cmbOld_Porsant.Text.Trim() == "")
                    return;
                if (ID_tbl_Porsant1 == 0)
                    return;
                #region check 
                DialogResult dr1 = MsgBox.ShowMessage(0, "پورسانت تعیین شده حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // The delete work runs only when the dialog returns DialogResult.No; any other
                // result leaves the record untouched.
                if (dr1 == DialogResult.No)
                {
                    // A Porsant referenced from tbl_SetMoh_Porsant_Bazaryab is kept. The message
                    // names the set number from the first matching row, and the method returns
                    // before anything is deleted.
                    dtSearch = Porsant_Class.select("select NuSetMoh_Porsant_Bazaryab from tbl_SetMoh_Porsant_Bazaryab where ID_tbl_Porsant=" + ID_tbl_Porsant1.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        string strMessage = " ،مجاز به حذف این پورسانت نمی باشید " + Environment.NewLine;
                        strMessage += " از این پورسانت در ست کردن پورسانت به بازاریاب " + Environment.NewLine;
                        strMessage += " به شماره " + dtSearch.Rows[0]["NuSetMoh_Porsant_Bazaryab"].ToString() + Environment.NewLine;
                        strMessage += " .استفاده شده است " + Environment.NewLine;
                        MsgBox.ShowMessage(0, strMessage, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Children are deleted before the parent: first the range rows, then the
                    // Kala_Khedmat links, then the tbl_Porsant row. Each failure throws into the
                    // rollback.
                    Aglm_Porsant_Class._ID_tbl_Porsant = ID_tbl_Porsant1;

                    if (!Aglm_Porsant_Class.Delete_By_ID_tbl_Porsant_Taransaction())
                        throw new Exception();

                    KalaPorsant_Class._ID_tbl_Porsant = ID_tbl_Porsant1;

                    if (!KalaPorsant_Class.Delete_By_ID_tbl_Porsant_Taransaction())
                        throw new Exception();

                    Porsant_Class._ID_tbl_Porsant = ID_tbl_Porsant1;
                    if (!Porsant_Class.Delete_Taransaction())
                        throw new Exception();




                    // The log takes the name and dates from the first row of dtOld_Porsant rather
                    // than from the text boxes, while the number still comes from txtNuPorsant.
                    log_class._Log_Description = "*حذف پورسانت*" + Environment.NewLine;
                    log_class._Log_Description += " شماره: " + txtNuPorsant.Text + Environment.NewLine;
                    log_class._Log_Description += " نام: " + dtOld_Porsant.Rows[0]["NaPorsant"].ToString() + Environment.NewLine;
                    log_class._Log_Description += " تاریخ: " + dtOld_Porsant.Rows[0]["Dt1Porsant"].ToString() + " _ " + dtOld_Porsant.Rows[0]["Dt2Porsant"].ToString() + Environment.NewLine;
                    log_class._Form_Name = "فرم ثبت پورسانت";
                    if (!log_class.insert1())
                        throw new Exception();


                    // Commits the three deletes and the log together, then clears the shared
                    // transaction reference.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;


                    // The combo is reloaded so the deleted Porsant no longer appears, then the
                    // form is cleared.
                    Load_cmbOld_Porsant();
                    Clear_Porsant();
                    MsgBox.ShowMessage(0, ".پورسانت حذف گردید", "حذف قیمت گذاری", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }


                #endregion

            }
            catch (Exception ex)
            {
                // Shows the error and rolls back if a transaction is open. The cursor is not reset
                // here because this method never changes it.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closes con1 on every exit, including the early returns for no selection, insert
                // mode and a referenced Porsant.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        private void btnBack_Porsant_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnPrint_Porsant_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Switching the TypeMohasebe_TedMbg_KalaForosh option reruns the end-edit handler, so the
        /// range grid is reprocessed under the new choice.
        /// </summary>
        private void TypeMohasebe_TedMbg_KalaForosh1_CheckedChanged(object sender, EventArgs e)
        {
            dgAglmPorsant_CellEndEdit(null, null);
        }
        /// <summary>
        /// A switch fires both this handler and the one above, because one button unchecks and the
        /// other checks.
        /// </summary>
        private void TypeMohasebe_TedMbg_KalaForosh2_CheckedChanged(object sender, EventArgs e)
        {
            dgAglmPorsant_CellEndEdit(null, null);
        }

        #region Porsant_Bazaryab

        /// <summary>
        /// Proposes the next set number as the current maximum plus one, so 41 becomes 42. On an
        /// empty table MAX returns one row holding NULL, whose text is empty, so the number starts
        /// at 1.
        /// </summary>
        private void Create_Number_SetMoh_Porsant_Bazaryab()
        {
            try
            {
                dtSearch = Porsant_Class.select("select max(NuSetMoh_Porsant_Bazaryab) as NuSetMoh_Porsant_Bazaryab from tbl_SetMoh_Porsant_Bazaryab");

                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["NuSetMoh_Porsant_Bazaryab"].ToString() != "")
                    txtNuSetMoh_Porsant_Bazaryab.Text = (long.Parse(dtSearch.Rows[0]["NuSetMoh_Porsant_Bazaryab"].ToString()) + 1).ToString();
                else
                    txtNuSetMoh_Porsant_Bazaryab.Text = "1";

                txtNuSetMoh_Porsant_Bazaryab.Focus();

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Fills both set combos from one DataTable. The query groups by number and date, so each
        /// set appears once even though it holds one row per Bzy, and it builds the display text in
        /// SQL.
        /// </summary>
        private void Load_cmdOld_SetMoh_Porsant_Bazaryab()
        {
            try
            {
                // The flag stays false while binding, so the SelectedIndexChanged handler ignores
                // the index changes caused by setting DataSource and SelectedIndex. The first set
                // is shown but not loaded into the grid. If anything throws before the flag is set
                // back, it stays false and the handler keeps ignoring selections.
                Load_SetMoh_Porsant_Flag = false;
                dtcmbOld_SetMoh_Porsant_Bazaryab = Porsant_Class.select(@"select N'شماره : ' +CONVERT(nvarchar(20),NuSetMoh_Porsant_Bazaryab)+ '       ' + N'تاریخ : '+DtSetMoh_Porsant_Bazaryab as Number_Set_Porsant,NuSetMoh_Porsant_Bazaryab
                                                            from tbl_SetMoh_Porsant_Bazaryab
														group by NuSetMoh_Porsant_Bazaryab,DtSetMoh_Porsant_Bazaryab");
                cmdOld_SetMoh_Porsant_Bazaryab.DataSource = dtcmbOld_SetMoh_Porsant_Bazaryab;
                cmdOld_SetMoh_Porsant_Bazaryab.DisplayMember = "Number_Set_Porsant";
                cmdOld_SetMoh_Porsant_Bazaryab.ValueMember = "NuSetMoh_Porsant_Bazaryab";

                cmd_SetMoh_Porsant_Bazaryab.DataSource = dtcmbOld_SetMoh_Porsant_Bazaryab;
                cmd_SetMoh_Porsant_Bazaryab.DisplayMember = "Number_Set_Porsant";
                cmd_SetMoh_Porsant_Bazaryab.ValueMember = "NuSetMoh_Porsant_Bazaryab";

                // SelectedIndex is set only when rows came back, since index 0 on an empty list
                // throws.
                if (dtcmbOld_SetMoh_Porsant_Bazaryab.Rows.Count > 0)
                {
                    cmdOld_SetMoh_Porsant_Bazaryab.SelectedIndex = 0;
                    cmd_SetMoh_Porsant_Bazaryab.SelectedIndex = 0;
                }
                Load_SetMoh_Porsant_Flag = true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Loads the chosen set into the form. Its rows come from Proc_tbl_Porsant with the action
        /// Load_SetMoh_Porsant_Bazaryab. A second call with Select_Last_Up_SetMoh_Porsant_Bazaryab
        /// keeps the last-update data that Chek_AllReady_Updated later compares against.
        /// </summary>
        private void cmdOld_SetMoh_Porsant_Bazaryab_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Load_SetMoh_Porsant_Flag == false)
                    return;
                // Requires a value column and non-blank combo text, so an empty list or a cleared
                // combo does not trigger a load.
                if (cmdOld_SetMoh_Porsant_Bazaryab.ValueMember != null && cmdOld_SetMoh_Porsant_Bazaryab.ValueMember != ""
                    && cmdOld_SetMoh_Porsant_Bazaryab.Text.Trim() != "")
                {
                    this.Cursor = Cursors.WaitCursor;

                    dtSetMoh_Porsant_Bazaryab = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Porsant", "Load_SetMoh_Porsant_Bazaryab", long.Parse(cmdOld_SetMoh_Porsant_Bazaryab.SelectedValue.ToString()), 0, "", "frmPorsantBzy");
                    dt_Old_Update_SetMoh_Porsant_Bazaryab = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Porsant", "Select_Last_Up_SetMoh_Porsant_Bazaryab", long.Parse(cmdOld_SetMoh_Porsant_Bazaryab.SelectedValue.ToString()), 0, "", "frmPorsantBzy");

                    txtNuSetMoh_Porsant_Bazaryab.Text = "";
                    txtDtSetMoh_Porsant_Bazaryab.Text = "";
                    // DataSource is set to null before Rows.Clear because a data-bound
                    // DataGridView throws if its rows are cleared directly.
                    dgSetMoh_Porsant_Bazaryab.DataSource = null;
                    dgSetMoh_Porsant_Bazaryab.Rows.Clear();
                    // Reading Rows[0] needs at least one returned row. An empty result throws, and
                    // the catch block resets the set fields.
                    NuSetMoh_Porsant_Bazaryab1 = long.Parse(dtSetMoh_Porsant_Bazaryab.Rows[0]["NuSetMoh_Porsant_Bazaryab"].ToString());
                    txtNuSetMoh_Porsant_Bazaryab.Text = dtSetMoh_Porsant_Bazaryab.Rows[0]["NuSetMoh_Porsant_Bazaryab"].ToString();
                    txtDtSetMoh_Porsant_Bazaryab.Text = dtSetMoh_Porsant_Bazaryab.Rows[0]["DtSetMoh_Porsant_Bazaryab"].ToString();

                    // Adds one grid row per returned row, holding the Name_TarafHesab text and the
                    // ID_tbl_Bzy text in the grid's column order.
                    for (int i = 0; i < dtSetMoh_Porsant_Bazaryab.Rows.Count; i++)
                    {
                        dgSetMoh_Porsant_Bazaryab.Rows.Add(new object[] { 
                                                                          dtSetMoh_Porsant_Bazaryab.Rows[i]["Name_TarafHesab"].ToString()
                                                                        , dtSetMoh_Porsant_Bazaryab.Rows[i]["ID_tbl_Bzy"].ToString()
                        });
                    }
                    // Deleting is enabled only after a set has loaded; the catch block disables it
                    // again.
                    btnDel_SetMoh_Porsant_Bazaryab.Enabled = true;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // On failure the form drops back to having no loaded set:
                // NuSetMoh_Porsant_Bazaryab1 is zero and the grid and fields are empty, so later
                // handlers treat what follows as a new set.
                this.Cursor = Cursors.Default;
                btnDel_SetMoh_Porsant_Bazaryab.Enabled = false;
                NuSetMoh_Porsant_Bazaryab1 = 0;
                txtNuSetMoh_Porsant_Bazaryab.Text = "";
                txtDtSetMoh_Porsant_Bazaryab.Text = "";
                dgSetMoh_Porsant_Bazaryab.DataSource = null;
                dgSetMoh_Porsant_Bazaryab.Rows.Clear();
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Appends a grid row with a blank name and ID text 0.
        /// </summary>
        private void btnAdd_Bzy_SetMoh_Porsant_Bazaryab_Click(object sender, EventArgs e)
        {
            dgSetMoh_Porsant_Bazaryab.Rows.Add(new object[] { 
                                                            "" 
                                                            , "0" 
                                                            });
        }
        /// <summary>
        /// Removes the current row from the set grid after confirmation. The removal affects the
        /// grid only; no database write happens in this method.
        /// </summary>
        private void btnDel_Bzy_SetMoh_Porsant_Bazaryab_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgSetMoh_Porsant_Bazaryab.Rows.Count <= 0)
                    return;
                // For a saved set (number above zero), Chek_AllReady_Updated compares the
                // last-update snapshot taken at load time. A false result calls Clear_Porsant and
                // stops before anything is removed.
                if (NuSetMoh_Porsant_Bazaryab1 > 0 && SetMoh_Porsant_Bazaryab_Class.Chek_AllReady_Updated(dt_Old_Update_SetMoh_Porsant_Bazaryab, NuSetMoh_Porsant_Bazaryab1) == false)
                {
                    Clear_Porsant(); return;
                }
                DialogResult dr = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // The row is removed only on DialogResult.No.
                if (dr == DialogResult.No)
                {
                    // CurrentRow is null when no cell is current, which throws here; the catch
                    // block reports it.
                    DataGridViewRow RM = dgSetMoh_Porsant_Bazaryab.Rows[dgSetMoh_Porsant_Bazaryab.CurrentRow.Index];
                    dgSetMoh_Porsant_Bazaryab.Rows.Remove(RM);

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion
    }
}
