/*
 * Writes the dispatch to the database, removes it, and prints it. Save and delete work on the
 * header in tbl_Ers, its lines in tbl_Ers_Aglm, and the dispatch id stored on each carried
 * invoice, using the reusable data-class fields. Every step that reports failure throws, so the
 * catch rolls back DataLayer.DataAccessLayer.objTrans, and a finally block always closes con1.
 * After a commit, the loaded tables are re-read so that a later delete or print sees the stored
 * lines. Printing re-reads the dispatch and passes the rows to a report form, with a layout name
 * chosen by index.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using System.Drawing.Printing;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmErsal_Factor : Form
    {
        /// <summary>
        /// Saves a new dispatch or edits the loaded one, depending on whether ID_tbl_Ers1 is zero.
        /// The header, its lines, the invoice links and the log entry all go through the shared
        /// DataAccessLayer.objTrans, which is committed once at the end. Any step that returns
        /// false throws, so the catch block rolls all of it back together.
        /// </summary>
        private void btnSave_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Check_TexBoxes decides whether the form may be saved; when it returns false,
                // nothing is written and the finally block still closes con1.
                if (!Check_TexBoxes())
                    return;

                int i = 0;
                // Zero means this form has never stored a header, so the insert path runs; any
                // other value falls through to the edit block below.
                if (ID_tbl_Ers1 == 0)
                {
                    long numberErs;
                    long.TryParse(txtNumber_Ers.Text.Trim(), out numberErs);
                    // The dispatch number must be unique within the current fiscal year. When the
                    // text does not parse, TryParse leaves numberErs at 0, so the query looks for
                    // number 0.
                    dtSearch = kala_class.select("select Number_Ers from tbl_Ers where Number_Ers=" + numberErs.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                    // A number of "0" or one already in use is refused. A fresh number is
                    // generated and the state is set to Not_Saved so the user can press save
                    // again.
                    if (txtNumber_Ers.Text.Trim() == "0" || dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره ارسال فاکتور تکراری می باشد", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        //------------------------------------
                        Create_Number_Ers();
                        Save_Final_Ersal = "Not_Saved";
                        return;
                    }
                    //----------------------------------------------------------
                    Ersal_class._Number_Ers = long.Parse(txtNumber_Ers.Text.Trim().ToString());
                    // The id boxes are filled by the selection handlers and parse as 0 when
                    // nothing was chosen. The vehicle id is read as int, the party ids as long.
                    Ersal_class._ID_tbl_Khod = int.Parse(txtID_tbl_Khod.Text.Trim());
                    Ersal_class._ID_tbl_Taraf_Fers = long.Parse(txtID_tbl_TarafHesab_TahvilDahande.Text.Trim());
                    Ersal_class._ID_tbl_Taraf_Gir = long.Parse(txtID_tbl_TarafHesab_TahvilGirande.Text.Trim());
                    Ersal_class._Dt_Ers = txtDate_Ersal.Text.Trim().ToString();
                    Ersal_class._Tm_Ers = txtTime_Ersal.Text.Trim().ToString();
                    Ersal_class._J_Vz_Ers = txtJ_Vz_Ers.Text.Trim().ToString();
                    Ersal_class._J_Haj_Ers = txtJ_Haj_Ers.Text.Trim().ToString();
                    Ersal_class._Dc_Ers = txtDc_Ers.Text.Trim().ToString();
                    Ersal_class._Dt_Dryft = txtDate_Daryaft.Text.Trim().ToString();
                    Ersal_class._Tm_Dryft = txtTime_Daryaft.Text.Trim().ToString();
                    // The user id comes from the first row of GlobalVars.dtPermissionUser; the
                    // same value filters the max-id read below.
                    Ersal_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // Every later write and select uses the transaction that this insert runs in,
                    // so the reads below can see rows that are not yet committed.
                    if (!Ersal_class.Insert_Taransaction())
                        throw new Exception();

                    // The new header id is taken as the highest tbl_Ers id for the current user.
                    // This read runs inside the same transaction, so it sees the row just
                    // inserted.
                    dtSearch = Ersal_class.select_Taransaction("select max(ID_tbl_Ers) as ID_tbl_Ers from tbl_Ers where ID_tbl_Users=" + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // ID_tbl_Ers1 is set here, before the lines are written, so every line and
                    // invoice link below uses it. When dtOld_Ersal_Factor holds no rows, as for a
                    // form opened as new, a later failure makes the catch put it back to 0, and
                    // the next save inserts again.
                    ID_tbl_Ers1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Ers"].ToString());
                    //------------------------------------
                    i = 0;
                    // Each grid row becomes one tbl_Ers_Aglm line of this dispatch, and the row's
                    // invoice is linked to the dispatch.
                    while (i < dg.Rows.Count)
                    {
                        // Every cell read below must be non-null; Add_Row_Ersal fills all of them
                        // as strings.
                        Aglma_ersal_class._ID_tbl_Ers = ID_tbl_Ers1;
                        Aglma_ersal_class._ID_tbl_F = long.Parse(dg["ID_tbl_F", i].Value.ToString().Trim());
                        Aglma_ersal_class._Type_Factor_EN = dg["Type_Factor_EN", i].Value.ToString().Trim();
                        Aglma_ersal_class._Type_Factor_PA = dg["Type_Factor_PA", i].Value.ToString().Trim();
                        Aglma_ersal_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                        Aglma_ersal_class._ID_tbl_Anbar = int.Parse(dg["ID_tbl_Anbar", i].Value.ToString().Trim());
                        Aglma_ersal_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                        Aglma_ersal_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                        Aglma_ersal_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                        Aglma_ersal_class._Tedad = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                        Aglma_ersal_class._Tedad_Ers = double.Parse(dg["Tedad_Ers", i].Value.ToString().Trim());
                        // Tedad_Ers and Tedad_Bar are the sent and returned quantities from the
                        // grid. Text that is not a number makes double.Parse throw, and the whole
                        // save is rolled back.
                        Aglma_ersal_class._Tedad_Bar = double.Parse(dg["Tedad_Bar", i].Value.ToString().Trim());
                        //----------------------------------------------------------
                        if (dg["ID_tbl_F_Aglm", i].Value == null || dg["ID_tbl_F_Aglm", i].Value.ToString().Trim() == "")
                            Aglma_ersal_class._ID_tbl_F_Aglm = 0;
                        else
                            Aglma_ersal_class._ID_tbl_F_Aglm = long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                        //----------------------------------------------------------
                        if (!Aglma_ersal_class.Insert_Taransaction())
                            throw new Exception();
                        // The new line id is read back as the highest line id under this dispatch.
                        // It is written into the grid so that a later save of the same form
                        // updates this line and does not insert it again.
                        dtSearch = Aglma_ersal_class.select_Taransaction("select top(1) ID_tbl_Ers_Aglm from tbl_Ers_Aglm where ID_tbl_Ers=" + ID_tbl_Ers1.ToString() + " order by ID_tbl_Ers_Aglm desc");
                        dg["ID_tbl_Ers_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_Ers_Aglm"].ToString();

                        //--------
                        if (dg["Type_Factor_EN", i].Value.ToString().Trim() == "tbl_FF")
                        {
                            // The invoice gets this dispatch's id. From then on, the
                            // invoice-number query, which keeps only rows with ID_tbl_Ers null or
                            // 0, no longer offers it. An invoice with several lines receives the
                            // same update once per line.
                            factor_Forosh_class._ID_tbl_Ers = ID_tbl_Ers1;
                            factor_Forosh_class._ID_tbl_FF = long.Parse(dg["ID_tbl_F", i].Value.ToString().Trim());
                            if (!factor_Forosh_class.Update_ID_tbl_Ers_Taransaction())
                                throw new Exception();
                        }
                        else if (dg["Type_Factor_EN", i].Value.ToString().Trim() == "tbl_Z")
                        {
                            factor_Zayeat_class._ID_tbl_Ers = ID_tbl_Ers1;
                            factor_Zayeat_class._ID_tbl_Z = long.Parse(dg["ID_tbl_F", i].Value.ToString().Trim());
                            if (!factor_Zayeat_class.Update_ID_tbl_Ers_Taransaction())
                                throw new Exception();
                        }
                        else if (dg["Type_Factor_EN", i].Value.ToString().Trim() == "tbl_BB")
                        {
                            // A type outside these three names links no invoice, but its line is
                            // still written.
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_Ers = ID_tbl_Ers1;
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = long.Parse(dg["ID_tbl_F", i].Value.ToString().Trim());
                            if (!factor_Bargasht_AZ_Kharid_class.Update_ID_tbl_Ers_Taransaction())
                                throw new Exception();
                        }
                        //--------
                        i += 1;
                    }
                    //---------------------------------------------------
                    log_class._Log_Description = "*ثبت ارسال فاکتور*" + Environment.NewLine;
                    // The log text records the dispatch number, vehicle and driver names, and both
                    // parties, as shown in the controls at save time.
                    log_class._Log_Description += "شماره ارسال : " + txtNumber_Ers.Text + Environment.NewLine;
                    log_class._Log_Description += "نام ماشین : " + cmbKhodro.Text + Environment.NewLine;
                    log_class._Log_Description += "نام راننده : " + txtName_Ranande.Text + Environment.NewLine;
                    log_class._Log_Description += "تحویل دهنده : " + cmbTarafHesab_TahvilDahande.Text + Environment.NewLine;
                    log_class._Log_Description += "تحویل گیرنده : " + cmbTarafHesab_TahvilGirande.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم ارسال فاکتور";

                    // The log entry goes through insert1 rather than a _Taransaction method, but
                    // its failure still throws and rolls back the rest.
                    if (!log_class.insert1())
                        throw new Exception();
                    //--------------------
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    // objTrans is disposed and set to null after the commit. The catch rolls back
                    // only a non-null transaction, so it cannot touch one that is already
                    // finished.
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    //------------------------------------------------------------------------------------
                    dtOld_Ersal_Factor = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ers", "Load_Dt", 0, GlobalVars.Global_ID_tbl_SalMaly, "@AND tbl_Ers.ID_tbl_Ers=" + ID_tbl_Ers1.ToString(), "frmErsal_Factor");
                    // Keeps the last-update stamp of the saved record for later comparison.
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Ers1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Ers", "frmErsal_Factor");
                    //------------------------------------------------------------------------------------
                    cmbType_Factor.Enabled = false;
                    // Once saved, no more invoices can be added from the lists, the same lock
                    // Load_Ersal applies.
                    cmbNumber_Factor.Enabled = false;
                    // Is_Saved is set only after the commit and the re-read have both succeeded.
                    Save_Final_Ersal = "Is_Saved";
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعات ارسال فاکتور ثبت گردید", "ثبت", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // This return is needed because ID_tbl_Ers1 is now nonzero, and without it the
                    // edit block below would run straight after the insert.
                    return;
                }

                //------------------ویرایش
                if (ID_tbl_Ers1 != 0)
                {
                    // Edit path. The dispatch number is not reassigned, so it keeps its original
                    // value.
                    Ersal_class._ID_tbl_Khod = int.Parse(txtID_tbl_Khod.Text.Trim());
                    // The party ids are parsed from their boxes exactly as in the insert path.
                    Ersal_class._ID_tbl_Taraf_Fers = long.Parse(txtID_tbl_TarafHesab_TahvilDahande.Text.Trim());
                    Ersal_class._ID_tbl_Taraf_Gir = long.Parse(txtID_tbl_TarafHesab_TahvilGirande.Text.Trim());
                    Ersal_class._Dt_Ers = txtDate_Ersal.Text.Trim().ToString();
                    Ersal_class._Tm_Ers = txtTime_Ersal.Text.Trim().ToString();
                    Ersal_class._J_Vz_Ers = txtJ_Vz_Ers.Text.Trim().ToString();
                    Ersal_class._J_Haj_Ers = txtJ_Haj_Ers.Text.Trim().ToString();
                    Ersal_class._Dc_Ers = txtDc_Ers.Text.Trim().ToString();
                    Ersal_class._Dt_Dryft = txtDate_Daryaft.Text.Trim().ToString();
                    Ersal_class._Tm_Dryft = txtTime_Daryaft.Text.Trim().ToString();
                    Ersal_class._ID_tbl_Ers = ID_tbl_Ers1;
                    // The header fields set above are written to the row whose id is _ID_tbl_Ers.
                    if (!Ersal_class.Update_Taransaction())
                        throw new Exception();

                    // The last-update stamp uses the Shamsi date and 24-hour time, for example
                    // 14:05:09.
                    Ersal_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    Ersal_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Ersal_class._ID_tbl_Ers = ID_tbl_Ers1;
                    if (!Ersal_class.Update_LastUp_Taransaction())
                        throw new Exception();
                    //-------------------------------------------------------------------------------------
                    i = 0;
                    // Every grid row is written again. Loaded lines keep their ID_tbl_Ers_Aglm and
                    // are updated, and lines added since the load still carry "0" and are
                    // inserted.
                    while (i < dg.Rows.Count)
                    {
                        Aglma_ersal_class._ID_tbl_Ers = ID_tbl_Ers1;
                        Aglma_ersal_class._ID_tbl_F = long.Parse(dg["ID_tbl_F", i].Value.ToString().Trim());
                        Aglma_ersal_class._Type_Factor_EN = dg["Type_Factor_EN", i].Value.ToString().Trim();
                        Aglma_ersal_class._Type_Factor_PA = dg["Type_Factor_PA", i].Value.ToString().Trim();
                        Aglma_ersal_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                        Aglma_ersal_class._ID_tbl_Anbar = int.Parse(dg["ID_tbl_Anbar", i].Value.ToString().Trim());
                        Aglma_ersal_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                        Aglma_ersal_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                        Aglma_ersal_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                        Aglma_ersal_class._Tedad = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                        Aglma_ersal_class._Tedad_Ers = double.Parse(dg["Tedad_Ers", i].Value.ToString().Trim());
                        Aglma_ersal_class._Tedad_Bar = double.Parse(dg["Tedad_Bar", i].Value.ToString().Trim());

                        //----------------------------------------------------------
                        if (dg["ID_tbl_F_Aglm", i].Value == null || dg["ID_tbl_F_Aglm", i].Value.ToString().Trim() == "")
                            Aglma_ersal_class._ID_tbl_F_Aglm = 0;
                        else
                            Aglma_ersal_class._ID_tbl_F_Aglm = long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                        //----------------------------------------------------------
                        if (long.Parse(dg["ID_tbl_Ers_Aglm", i].Value.ToString().Trim()) <= 0)
                        {
                            if (!Aglma_ersal_class.Insert_Taransaction())
                                throw new Exception();
                            // The same trick as the insert path: the highest line id under this
                            // dispatch, read inside the transaction, is the row just inserted.
                            dtSearch = Aglma_ersal_class.select_Taransaction("select ID_tbl_Ers_Aglm from tbl_Ers_Aglm where ID_tbl_Ers=" + ID_tbl_Ers1.ToString() + "  order by ID_tbl_Ers_Aglm desc");
                            dg["ID_tbl_Ers_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_Ers_Aglm"].ToString();
                        }
                        else if (long.Parse(dg["ID_tbl_Ers_Aglm", i].Value.ToString().Trim()) != 0)
                        {
                            // Reached for any id above 0; that line keeps its id and is updated in
                            // place.
                            Aglma_ersal_class._ID_tbl_Ers_Aglm = long.Parse(dg["ID_tbl_Ers_Aglm", i].Value.ToString().Trim());
                            if (!Aglma_ersal_class.Update_Taransaction())
                                throw new Exception();
                        }

                        //--------
                        if (dg["Type_Factor_EN", i].Value.ToString().Trim() == "tbl_FF")
                        {
                            // Invoice links are written again for every line, including loaded
                            // ones, so each carried invoice ends up with this dispatch id after
                            // the edit.
                            factor_Forosh_class._ID_tbl_Ers = ID_tbl_Ers1;
                            factor_Forosh_class._ID_tbl_FF = long.Parse(dg["ID_tbl_F", i].Value.ToString().Trim());
                            if (!factor_Forosh_class.Update_ID_tbl_Ers_Taransaction())
                                throw new Exception();
                        }
                        else if (dg["Type_Factor_EN", i].Value.ToString().Trim() == "tbl_Z")
                        {
                            factor_Zayeat_class._ID_tbl_Ers = ID_tbl_Ers1;
                            factor_Zayeat_class._ID_tbl_Z = long.Parse(dg["ID_tbl_F", i].Value.ToString().Trim());
                            if (!factor_Zayeat_class.Update_ID_tbl_Ers_Taransaction())
                                throw new Exception();
                        }
                        else if (dg["Type_Factor_EN", i].Value.ToString().Trim() == "tbl_BB")
                        {
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_Ers = ID_tbl_Ers1;
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = long.Parse(dg["ID_tbl_F", i].Value.ToString().Trim());
                            if (!factor_Bargasht_AZ_Kharid_class.Update_ID_tbl_Ers_Taransaction())
                                throw new Exception();
                        }
                        //--------
                        i += 1;
                    }
                    //---------------------------------------------------
                    log_class._Log_Description = "*ویرایش ارسال فاکتور*" + Environment.NewLine;
                    // The edit log records the same fields as the insert log, under its own
                    // heading.
                    log_class._Log_Description += "شماره ارسال : " + txtNumber_Ers.Text + Environment.NewLine;
                    log_class._Log_Description += "نام ماشین : " + cmbKhodro.Text + Environment.NewLine;
                    log_class._Log_Description += "نام راننده : " + txtName_Ranande.Text + Environment.NewLine;
                    log_class._Log_Description += "تحویل دهنده : " + cmbTarafHesab_TahvilDahande.Text + Environment.NewLine;
                    log_class._Log_Description += "تحویل گیرنده : " + cmbTarafHesab_TahvilGirande.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم ارسال فاکتور";

                    if (!log_class.insert1())
                        throw new Exception();
                    //--------------------
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    //------------------------------------------------------------------------------------
                    dtOld_Ersal_Factor = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ers", "Load_Dt", 0, GlobalVars.Global_ID_tbl_SalMaly, "@AND tbl_Ers.ID_tbl_Ers=" + ID_tbl_Ers1.ToString(), "frmErsal_Factor");
                    // Re-reading keeps dtOld_Ersal_Factor in step with the stored lines, which
                    // delete later walks to unlink invoices.
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Ers1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Ers", "frmErsal_Factor");
                    Save_Final_Ersal = "Is_Saved";
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعات ارسال فاکتور ویرایش گردید", "ثبت", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                // Any failure leaves the form unsaved and shows the exception text.
                Save_Final_Ersal = "Not_Saved";
                // Once the message is shown, a dispatch with no loaded rows gets ID_tbl_Ers1 reset
                // to 0. A failed first save is then retried as an insert, not as an edit of a
                // header that was rolled back.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                //------------------
                if (dtOld_Ersal_Factor == null || !(dtOld_Ersal_Factor.Rows.Count > 0))
                    ID_tbl_Ers1 = 0;
                //-----------------
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    // Undoes the header, line and link writes made under objTrans since the save
                    // began, then clears the field as the success path does.
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed on every path, including the early returns inside the
                // try block.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        #region ---------------------------------------- Delete -------------------------------------
        /// <summary>
        /// Deletes the loaded dispatch in one transaction. It unlinks its invoices, removes its
        /// lines and then the header, and logs the deletion.
        /// </summary>
        private void btnDel_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Nothing has been saved yet, so there is nothing to delete.
                if (ID_tbl_Ers1 <= 0)
                    return;

                //-------------------
                DialogResult myResult;
                myResult = FarsiMessageBox.MsgBox.ShowMessage(0, "ارسال فاکتور حذف می گردد، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (myResult == DialogResult.Yes)
                    return;
                //--------------------------------------------------------------
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ers", "Load_Dt", 0, GlobalVars.Global_ID_tbl_SalMaly, "@AND tbl_Ers.ID_tbl_Ers=" + ID_tbl_Ers1.ToString(), "frmList_Ersal");
                if (!(dtSearch.Rows.Count > 0))
                {
                    // No rows means the header is gone. The form closes, marked Is_Saved and
                    // Close_Without_Update, without writing anything.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Save_Final_Ersal = "Is_Saved";
                    this.Close();
                    return;
                }
                //--------------------------------------------------------------
                for (int j = 0; j < dtOld_Ersal_Factor.Rows.Count; j++)
                {
                    // Walks the lines loaded at open or at the last save, not dtSearch. It clears
                    // ID_tbl_Ers on each carried invoice so the invoice is listed again for a new
                    // dispatch; an invoice with several lines is cleared once per line.
                    if (dtOld_Ersal_Factor.Rows[j]["Type_Factor_EN"].ToString() == "tbl_FF")
                    {
                        factor_Forosh_class._ID_tbl_Ers = 0;
                        factor_Forosh_class._ID_tbl_FF = long.Parse(dtOld_Ersal_Factor.Rows[j]["ID_tbl_F"].ToString());
                        if (!factor_Forosh_class.Update_ID_tbl_Ers_Taransaction())
                            throw new Exception();
                    }
                    else if (dtOld_Ersal_Factor.Rows[j]["Type_Factor_EN"].ToString() == "tbl_Z")
                    {
                        factor_Zayeat_class._ID_tbl_Ers = 0;
                        factor_Zayeat_class._ID_tbl_Z = long.Parse(dtOld_Ersal_Factor.Rows[j]["ID_tbl_F"].ToString());
                        if (!factor_Zayeat_class.Update_ID_tbl_Ers_Taransaction())
                            throw new Exception();
                    }
                    else if (dtOld_Ersal_Factor.Rows[j]["Type_Factor_EN"].ToString() == "tbl_BB")
                    {
                        factor_Bargasht_AZ_Kharid_class._ID_tbl_Ers = 0;
                        factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = long.Parse(dtOld_Ersal_Factor.Rows[j]["ID_tbl_F"].ToString());
                        if (!factor_Bargasht_AZ_Kharid_class.Update_ID_tbl_Ers_Taransaction())
                            throw new Exception();
                    }
                }
                //----------------------------------------------------------
                Aglma_ersal_class._ID_tbl_Ers = ID_tbl_Ers1;
                // Lines are removed by dispatch id before the header itself.
                if (!Aglma_ersal_class.Delete_By_ID_tbl_Ers_Taransaction())
                    throw new Exception();

                Ersal_class._ID_tbl_Ers = ID_tbl_Ers1;
                if (!Ersal_class.Delete_Taransaction())
                    throw new Exception();
                //------
                log_class._Log_Description = "*حذف ارسال فاکتور*" + Environment.NewLine;
                // Unlike the save logs, the delete log also records the text of the invoice-number
                // list.
                log_class._Log_Description += "شماره ارسال : " + txtNumber_Ers.Text + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "نام ماشین : " + cmbKhodro.Text + Environment.NewLine;
                log_class._Log_Description += "نام راننده : " + txtName_Ranande.Text + Environment.NewLine;
                log_class._Log_Description += "تحویل دهنده : " + cmbTarafHesab_TahvilDahande.Text + Environment.NewLine;
                log_class._Log_Description += "تحویل گیرنده : " + cmbTarafHesab_TahvilGirande.Text + Environment.NewLine;
                log_class._Form_Name = "فرم ارسال فاکتور";
                if (!log_class.insert1())
                    throw new Exception();
                //--------------------
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                //------------------------------------------------------------------------------------
                ID_tbl_Ers1 = 0;
                ID_tbl_F_Call_This_Page = 0;
                cmbType_Factor.Enabled = true;
                cmbNumber_Factor.Enabled = true;
                txtNumber_Ers.Text = "";
                txtDate_Ersal.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                txtTime_Ersal.Text = "";
                txtDate_Daryaft.Text = "";
                txtTime_Daryaft.Text = "";
                txtTedad_Ers.Text = "0";
                txtJ_Vz_Ers.Text = "";
                txtJ_Haj_Ers.Text = "";
                txtDc_Ers.Text = "";
                //--------
                cmbTarafHesab_TahvilGirande.Text = "";
                txtID_tbl_TarafHesab_TahvilGirande.Text = "0";
                // Each list's text is reset together with its id box, because save reads the id
                // box, not the list.
                cmbTarafHesab_TahvilDahande.Text = "";
                txtID_tbl_TarafHesab_TahvilDahande.Text = "0";
                //----------
                cmbNumber_Factor.Text = "";
                txtID_tbl_Factor.Text = "0";
                //-----------------
                cmbKhodro.Text = "";
                txtID_tbl_Khod.Text = "0";
                //------
                txtName_Ranande.Text = "";
                txtCode_Kodro.Text = "";
                txtShomare_Pelak_Kodro.Text = "";
                txtVazn_Kodro.Text = "";
                txtHadaksar_Vazn_Ersal_Kodro.Text = "";
                txtHadaksar_Hajm_Ersal_Kodro.Text = "";
                txtDesc_Kodro.Text = "";
                //------------------------------------------------------------------------------------
                dtSearch.Dispose();
                dtOld_Ersal_Factor.Dispose();
                // The data source is detached before the rows are cleared.
                dg.DataSource = null;
                dg.Rows.Clear();
                // dgFactor is detached the same way. The next invoice chosen starts a fresh
                // summary table, because cmbNumber_Factor_SelectedIndexChanged clones one whenever
                // DataSource is not a DataTable.
                dgFactor.DataSource = null;
                dgFactor.Rows.Clear();
                // Not_Saved marks the blank form as a new dispatch.
                Save_Final_Ersal = "Not_Saved";
            }
            catch (Exception ex)
            {
                // A failed delete keeps ID_tbl_Ers1, so the dispatch stays loaded and the delete
                // can be tried again.
                Save_Final_Ersal = "Not_Saved";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                //-----------------
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    // Undoes the writes made under objTrans before the failure, then clears the
                    // field.
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // con1 is closed on every outcome, including the early returns and the path that
                // closes the form.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        #endregion


        /// <summary>
        /// Closes the form without saving; Save_Final_Ersal and Close_This_Page_Without_Update keep
        /// their current values.
        /// </summary>
        private void btnBack_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Prints the loaded dispatch. Index 1 prints by quantity, 2 by value, 3 with full detail,
        /// and 4 prints the sales invoices it carries. Any other index only runs the lookup and
        /// shows nothing.
        /// </summary>
        private void Printt(int indexx)
        {
            // Always re-reads the dispatch by ID_tbl_Ers1, so the print shows what is stored, not
            // edits still on screen.
            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ers", "Load_Dt", 0, GlobalVars.Global_ID_tbl_SalMaly, "@AND tbl_Ers.ID_tbl_Ers=" + ID_tbl_Ers1.ToString(), "frmErsal_Factor");
            // Nothing is printed for a dispatch that has not been saved or has been removed.
            if (dtSearch.Rows.Count <= 0)
                return;
            //---------------
            if (indexx == 1)
            {
                // Indexes 1 to 3 pass the same Load_Dt rows; only the title and the layout name
                // given to frmReport_Factor differ.
                EvlaLix.Reports.frmReport_Factor child = new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ ارسال کالاها / فاکتورها بصورت تعدادی", "", "", "ErsTed_A4");
                // ShowDialog blocks until the report form is closed.
                child.ShowDialog();
            }
            else if (indexx == 2)
            {
                EvlaLix.Reports.frmReport_Factor child = new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ ارسال کالاها / فاکتورها بصورت ریالی", "", "", "ErsMbg_A4");
                child.ShowDialog();
            }
            else if (indexx == 3)
            {
                EvlaLix.Reports.frmReport_Factor child = new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ ارسال با جزئیات کامل", "", "", "ErsKml_A4");
                child.ShowDialog();
            }
            else if (indexx == 4)
            {
                string where = "";
                // The lookup collects the distinct sales-invoice ids carried by this dispatch.
                // Waste and purchase-return lines are not included.
                dtSearch = Ersal_class.select("select ID_tbl_F from tbl_Ers_Aglm \r\n                                                where Type_Factor_EN=N'tbl_FF' and ID_tbl_Ers=" + ID_tbl_Ers1.ToString() + " group by ID_tbl_F");
                where = "and tbl_FF.ID_tbl_FF in(";
                // Builds a filter from the ids collected above. For example, ids 5 and 9 give "and
                // tbl_FF.ID_tbl_FF in(5,9)".
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // A comma goes before every id except the first.
                    if (i > 0)
                        where += ",";
                    where += dtSearch.Rows[i]["ID_tbl_F"].ToString();
                }
                where += ")";
                //-----------------
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Report_Print_F", 0, GlobalVars.Global_ID_tbl_SalMaly, where, "frmMoshtary_Forosh");
                // When the filtered report returns no rows, nothing is shown.
                if (!(dtSearch.Rows.Count > 0))
                    return;
                // The rows come from Proc_tbl_FF Report_Print_F filtered by the built list, and
                // are shown with the sales-invoice layout Factor_Forosh_A4_11.
                EvlaLix.Reports.frmReport_Factor child = new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ ارسال فاکتورها", "", "", "Factor_Forosh_A4_11");
                child.ShowDialog();
            }


        }
    }
}
