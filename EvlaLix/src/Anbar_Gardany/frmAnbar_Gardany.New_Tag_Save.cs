/*
 * Validates, numbers and saves a stock-count record: a header row, one line per grid row, attached
 * files and a log entry. btnNew_Click resets the form to a new, empty record with ID_tbl_Anb_G at
 * 0, and btnTag_Click fills the Tag column. btnSave_Click calls Check_TextBoxe first, then inserts
 * when ID_tbl_Anb_G is 0 and updates otherwise. The writes run through the *_Taransaction methods
 * on the shared data-layer objects, and DataAccessLayer.objTrans is committed on success or rolled
 * back in the catch. Saved line ids are written back into the grid's ID_tbl_F_Aglm_Anb_G column,
 * which steers later saves toward updating those lines.
 */
using ClassLayer;
using DataLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmAnbar_Gardany : Form
    {

        /// <summary>
        /// Runs the pre-save checks in a fixed order and stops at the first failure, after showing
        /// its message. It returns true only when every check passes. Several checks query the
        /// database, so a missing party, item or warehouse is caught here, not during the save.
        /// </summary>
        bool Check_TextBoxe()
        {
            try
            {
                // A positive id means an existing record is being edited. If Chek_AllReady_Updated
                // reports false when given the snapshot in dt_Old_Update, the form sets the
                // Close_This_Page_Without_Update flag, closes itself and stops the save.
                if (ID_tbl_Anb_G > 0)
                {
                    if (!anbar_gardany_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Anb_G))
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                }
                // An empty grid has no lines to save, so the save is refused.
                if (dg.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کالایی جهت انبار گردانی وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false; ;
                }
                // Every row needs a non-blank Tag, so btnTag_Click or manual entry has to fill the
                // column before a save can pass.
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    if (dg["Tag", i].Value == null || dg["Tag", i].Value.ToString().Trim() == string.Empty)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره تگ صادر نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false; ;
                    }
                }
                // The party id text must be neither "0" nor empty. This check also keeps the
                // Int64.Parse just below from getting an empty string.
                if (cmbTaraf_Hesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0" || txtID_tbl_TarafHesab.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مسئول انبار گردانی انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false; ;
                }
                // Confirms the selected party still exists. A non-numeric id makes Int64.Parse
                // throw, and the catch turns that into an error message and false.
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مسئول انبار گردانی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false; ;
                }
                // The date must first parse as a valid date before the fiscal-year range check is
                // applied.
                if (Tarikh_Shamsi.Check_Date(txtDt.Text.Trim()) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false; ;
                }
                // On failure the date text is selected so the user can retype it at once.
                if (Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ انبارگردانی در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.SelectAll();
                    return false;
                }

                // Reads End_Date from the tbl_ReC_Bah row with the highest id in the current
                // fiscal year, which is the most recently inserted row, not necessarily the latest
                // date.
                dtSearch = s1_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                // This date comparison applies only to new records (id <= 0); edits skip it. It
                // also passes when the fiscal year has no tbl_ReC_Bah rows.
                if (ID_tbl_Anb_G <= 0)
                    if (dtSearch.Rows.Count > 0)
                        if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ انبار گردانی کوچکتر از آخرین اصلاح بهای تمام شده وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                // An item id of "0" means no single-item filter was chosen, so the existence check
                // only runs when an item was picked.
                if (txtID_tbl_Kala.Text != "0")
                {
                    dtSearch = anbar_gardany_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + Int64.Parse(txtID_tbl_Kala.Text).ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کالای انتخاب شده در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false; ;
                    }
                }
                // The warehouse is always checked. A null SelectedValue throws, and the catch
                // below handles it.
                dtSearch = anbar_gardany_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + int.Parse(cmbAnbar.SelectedValue.ToString()).ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false; ;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a parse failure above, is shown and treated as a failed
                // check, so the save does not go ahead.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }
        /// <summary>
        /// Puts the form back into new-record mode by clearing the header fields, filter fields,
        /// globals, grid and attachments, then re-enabling the editing controls.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {

                // Zero is the value btnSave_Click reads as "insert a new record".
                ID_tbl_Anb_G = 0;

                this.cmbCheck_Sh_Kala.SelectedIndex = 0;
                this.cmboGroup_Kala.Text = "";
                this.txtID_tbl_G_Tee.Text = "0";


                // These globals hold the item-group and item selection shared with other forms, so
                // they are cleared along with their text boxes.
                GlobalVars.Global_Ful_Bach_Nam = "";
                GlobalVars.Global_ID_tbl_G_Tee = 0;
                cmbKala.Text = "";
                txtID_tbl_Kala.Text = "0";
                GlobalVars.Global_ID_tbl_Kala = 0;
                this.txtMin_Mojodi.Text = "0";

                this.txtDc.Text = "";
                // txtDt_C holds the Shamsi date and the time joined by '_'. The insert branch of
                // btnSave_Click splits on that character, so the separator has to stay.
                this.txtDt_C.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                this.txtDt.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                this.cmbTaraf_Hesab.Text = "";
                this.txtID_tbl_TarafHesab.Text = "0";
                this.txtCode_TarafHesab.Text = "";

                // The DataSource is set to null before Rows.Clear because WinForms does not allow
                // Rows.Clear on a data-bound grid.
                this.dg.DataSource = null;
                this.dg.Rows.Clear();

                // A saved or loaded record may have locked these controls, so new mode unlocks
                // them again.
                this.dg.ReadOnly = false;
                this.groupBox3.Enabled = true;
                this.txtDt.Enabled = true;
                this.txtDc.Enabled = true;
                this.cmbAnbar.Enabled = true;
                this.cmbTaraf_Hesab.Enabled = true;
                this.cmbCheck_Sh_Kala.Enabled = true;

                this.btnTag.Enabled = true;
                this.btnDel.Enabled = true;

                // A null permission row means the current user lacks this delete permission, so
                // the delete button enabled just above is switched back off.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany_Del");
                if (dr == null)
                    this.btnDel.Enabled = false;

                // Emptying the old-record table matters for btnSave_Click: on a failed save it
                // resets ID_tbl_Anb_G to 0 only when this table is null or empty.
                dtOldAnbar_Gardany.Dispose();
                dtOldAnbar_Gardany.Clear();

                // The attachments table is shared through GlobalVars, so leftover files from a
                // previous record would otherwise be saved with the new one.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    GlobalVars.dtPeyvast_Factors.Clear();
                    GlobalVars.dtPeyvast_Factors.Dispose();
                }

                // Show_Kala runs only after the filter fields and globals above have been reset.
                Show_Kala();

                LState.Text = "";

                cmbSort.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Numbers the grid rows 1..N in the Tag column. It first runs a subset of the
        /// Check_TextBoxe checks, without the database lookups.
        /// </summary>
        private void btnTag_Click(object sender, EventArgs e)
        {
            try
            {
                // With no rows there is nothing to number.
                if (dg.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کالایی جهت انبار گردانی وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // Unlike Check_TextBoxe, this test does not reject an empty party id, and it does
                // not confirm the party exists.
                if (cmbTaraf_Hesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مسئول انبار گردانی انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                if (Tarikh_Shamsi.Check_Date(txtDt.Text.Trim()) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                if (Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ انبارگردانی در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.SelectAll();
                    return;
                }

                // Tags follow the current grid order. For example, three rows get tags 1, 2 and 3,
                // so re-sorting and pressing again renumbers them.
                for (int i = 1; i <= dg.Rows.Count; i++)
                    dg["Tag", i - 1].Value = i;

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Saves the whole record as one database transaction. Any data call that returns false is
        /// turned into an exception, so control reaches the catch and the rollback.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Maps a grid row index to the line id that row held before the update branch inserted
            // it. The catch uses it to put those cells back after a rollback.
            Dictionary<int, object> insertedLineIds = new Dictionary<int, object>();
            try
            {
                // A failed check returns here, but the finally block still closes con1.
                if (Check_TextBoxe() == false)
                    return;
                #region All
                // Zero is the value btnNew_Click sets, so this branch inserts a new header.
                if (ID_tbl_Anb_G == 0)
                {
                    #region Set Values
                    anbar_gardany_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());

                    anbar_gardany_class._ID_tbl_G_Tee = int.Parse(txtID_tbl_G_Tee.Text.Trim());
                    anbar_gardany_class._ID_tbl_Kala_Search_Ba_Kala = Int64.Parse(txtID_tbl_Kala.Text.Trim());
                    anbar_gardany_class._ID_tbl_TarafHesab = Int64.Parse(txtID_tbl_TarafHesab.Text.Trim());


                    anbar_gardany_class._Min_Mnd_Kala = Int64.Parse(txtMin_Mojodi.Text.Trim());
                    anbar_gardany_class._Dc = txtDc.Text.Trim();
                    anbar_gardany_class._Dt = txtDt.Text.Trim();
                    // The part before '_' becomes _Dt_C and the part after becomes _Tm_C; for
                    // example, a value ending in _14:30:05 gives _Tm_C 14:30:05. If the text has
                    // no '_', shart[1] throws and the catch rolls back.
                    string[] shart = txtDt_C.Text.Split('_');
                    anbar_gardany_class._Dt_C = shart[0];
                    anbar_gardany_class._Tm_C = shart[1];

                    // Maps the combo's index to the stored mode string. Any other index leaves
                    // whatever value the shared class instance held from an earlier save.
                    if (cmbCheck_Sh_Kala.SelectedIndex == 0)
                        anbar_gardany_class._cmbCheck_Sh_Kala = "All_Kala";
                    else if (cmbCheck_Sh_Kala.SelectedIndex == 1)
                        anbar_gardany_class._cmbCheck_Sh_Kala = "Barrasy_Shode_Kala";
                    else if (cmbCheck_Sh_Kala.SelectedIndex == 2)
                        anbar_gardany_class._cmbCheck_Sh_Kala = "Barrasy_NaShode_Kala";

                    // A new record starts with no linked shortage or surplus document (ids 0).
                    anbar_gardany_class._ID_tbl_S1_Kasr = 0;
                    anbar_gardany_class._ID_tbl_S1_Ezafi = 0;
                    // The user id is taken from the first row of the current user's permission
                    // table, so that table must have at least one row.
                    anbar_gardany_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    #endregion
                    // Inserts the header inside the shared transaction. A false result is thrown
                    // so the catch can roll back.
                    if (!anbar_gardany_class.Insert_Taransaction())
                        throw new Exception();
                    // The new header id is found as this user's highest tbl_Anb_G id. The query
                    // runs on the transaction so it can see the uncommitted row.
                    dtSearch = anbar_gardany_class.select_Taransaction("select ID_tbl_Anb_G from tbl_Anb_G where ID_tbl_Users=" + int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()).ToString() + " order by ID_tbl_Anb_G desc");
                    ID_tbl_Anb_G = int.Parse(dtSearch.Rows[0]["ID_tbl_Anb_G"].ToString());
                    // Inserts one line per grid row under the new header, copying item, unit, tag,
                    // the system quantity from Mnd_Kala, the three Sh counts, the difference and
                    // the checked flag.
                    for (int i = 0; i < dg.Rows.Count; i++)
                    {
                        #region Aglam

                        Aglam_AnbarGardany_class._ID_tbl_Kala = Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                        Aglam_AnbarGardany_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                        Aglam_AnbarGardany_class._Tag = dg["Tag", i].Value.ToString().Trim();
                        Aglam_AnbarGardany_class._Mnd_Kala_In_Sys = double.Parse(dg["Mnd_Kala", i].Value.ToString().Trim());
                        Aglam_AnbarGardany_class._Sh1 = dg["Sh1", i].Value.ToString().Trim();
                        Aglam_AnbarGardany_class._Sh2 = dg["Sh2", i].Value.ToString().Trim();
                        Aglam_AnbarGardany_class._Sh3 = dg["Sh3", i].Value.ToString().Trim();
                        Aglam_AnbarGardany_class._Diff_Mnd_Kala = dg["Diff_Mnd_Kala", i].Value.ToString().Trim();
                        Aglam_AnbarGardany_class._Check_Sh_Kala = Convert.ToBoolean(dg["Check_Sh_Kala", i].Value.ToString());

                        Aglam_AnbarGardany_class._ID_tbl_Anb_G = ID_tbl_Anb_G;
                        #endregion

                        if (!Aglam_AnbarGardany_class.Insert_Taransaction())
                            throw new Exception();

                        // The just-inserted line is read back as this header's highest line id,
                        // inside the same transaction.
                        dtSearch = Aglam_AnbarGardany_class.select_Taransaction("select ID_tbl_F_Aglm_Anb_G from tbl_F_Aglm_Anb_G where ID_tbl_Anb_G=" + ID_tbl_Anb_G.ToString() + " order by ID_tbl_F_Aglm_Anb_G desc");

                        // Storing the line id in the grid makes a later save of this record take
                        // the update path for that row instead of inserting it again.
                        dg["ID_tbl_F_Aglm_Anb_G", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm_Anb_G"].ToString();
                    }

                    int count_peyvast = 0;
                    // Attachments are optional. A null table means no files are saved.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        count_peyvast = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int i = 0; i < count_peyvast; i++)
                        {
                            #region File

                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            // The cast expects a byte array; a DBNull value throws and rolls the
                            // whole save back.
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];

                            files_F_class._ID_tbl_F = ID_tbl_Anb_G;
                            files_F_class._Type_tbl_F = "tbl_Anb_G";
                            #endregion

                            if (!files_F_class.insert_Taransaction())
                                throw new Exception();
                        }
                    }

                    #region Log
                    // Builds a multi-line description (heading, warehouse, responsible party, and
                    // the creation date and time from txtDt_C) for the audit log.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*انبارگردانی*" + Environment.NewLine;
                    log_class._Log_Description += "انبار : " + cmbAnbar.Text + Environment.NewLine;
                    log_class._Log_Description += "مسئول انبارگردانی : " + cmbTaraf_Hesab.Text + Environment.NewLine;
                    log_class._Log_Description += "تاریخ-ساعت : " + txtDt_C.Text;
                    log_class._Form_Name = "فرم انبارگردانی";

                    if (!log_class.insert1())
                        throw new Exception();

                    #endregion
                    // Commits, disposes and nulls the shared transaction, so the catch no longer
                    // sees an open transaction to roll back.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    LState.Text = "اطلاعات ثبت گردید.";
                    // Tags are locked once the lines are saved, so they cannot be renumbered
                    // afterward.
                    this.btnTag.Enabled = false;

                    Load_Dt_Anbar_Gardany();
                    // This return is required: ID_tbl_Anb_G is now nonzero, and without it the
                    // update branch below would run straight away on the record just inserted.
                    return;
                }
                #endregion

                #region Update
                // Edits an existing header, then syncs its lines and attachments and logs the
                // change.
                if (ID_tbl_Anb_G != 0)
                {
                    #region Set Values
                    anbar_gardany_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());

                    anbar_gardany_class._ID_tbl_G_Tee = int.Parse(txtID_tbl_G_Tee.Text.Trim());
                    anbar_gardany_class._ID_tbl_Kala_Search_Ba_Kala = Int64.Parse(txtID_tbl_Kala.Text.Trim());
                    anbar_gardany_class._ID_tbl_TarafHesab = Int64.Parse(txtID_tbl_TarafHesab.Text.Trim());

                    anbar_gardany_class._Min_Mnd_Kala = Int64.Parse(txtMin_Mojodi.Text.Trim());
                    anbar_gardany_class._Dc = txtDc.Text.Trim();
                    anbar_gardany_class._Dt = txtDt.Text.Trim();

                    if (cmbCheck_Sh_Kala.SelectedIndex == 0)
                        anbar_gardany_class._cmbCheck_Sh_Kala = "All_Kala";
                    else if (cmbCheck_Sh_Kala.SelectedIndex == 1)
                        anbar_gardany_class._cmbCheck_Sh_Kala = "Barrasy_Shode_Kala";
                    else if (cmbCheck_Sh_Kala.SelectedIndex == 2)
                        anbar_gardany_class._cmbCheck_Sh_Kala = "Barrasy_NaShode_Kala";

                    anbar_gardany_class._ID_tbl_Anb_G = ID_tbl_Anb_G;                    
                    anbar_gardany_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    #endregion

                    // The header update runs first, followed by a separate call that stamps the
                    // last-update date and time.
                    if (!anbar_gardany_class.Update_Taransaction())
                        throw new Exception();

                    // The last-update stamp uses the current Shamsi date and the time in HH:mm:ss.
                    anbar_gardany_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    anbar_gardany_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    anbar_gardany_class._ID_tbl_Anb_G = ID_tbl_Anb_G;
                    if (!anbar_gardany_class.Update_LastUp_Taransaction())
                        throw new Exception();

                    // When the first row has no line id, the grid is taken to hold a fresh set of
                    // lines, so all stored lines of this header are deleted first and every row is
                    // re-inserted by the loop. Only row 0 is checked.
                    if (dg["ID_tbl_F_Aglm_Anb_G", 0].Value == null || dg["ID_tbl_F_Aglm_Anb_G", 0].Value.ToString().Trim() == "")
                    {
                        Aglam_AnbarGardany_class._ID_tbl_Anb_G = ID_tbl_Anb_G;

                        if (!Aglam_AnbarGardany_class.Delete_By_ID_tbl_Anb_G_Taransaction())
                            throw new Exception();
                    }

                    for (int i = 0; i < dg.Rows.Count; i++)

                    {
                        #region Aglam
                        // Rows with no line id (null, blank or 0) are inserted; the others update
                        // their stored line. A non-numeric id makes long.Parse throw and rolls
                        // back the save.
                        if (dg["ID_tbl_F_Aglm_Anb_G", i].Value == null || dg["ID_tbl_F_Aglm_Anb_G", i].Value.ToString().Trim() == "" || long.Parse(dg["ID_tbl_F_Aglm_Anb_G", i].Value.ToString().Trim()) == 0)
                        {
                            #region With Insert
                            Aglam_AnbarGardany_class._ID_tbl_Kala = Int64.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                            Aglam_AnbarGardany_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                            Aglam_AnbarGardany_class._Tag = dg["Tag", i].Value.ToString().Trim();
                            Aglam_AnbarGardany_class._Mnd_Kala_In_Sys = double.Parse(dg["Mnd_Kala", i].Value.ToString().Trim());
                            Aglam_AnbarGardany_class._Sh1 = dg["Sh1", i].Value.ToString().Trim();
                            Aglam_AnbarGardany_class._Sh2 = dg["Sh2", i].Value.ToString().Trim();
                            Aglam_AnbarGardany_class._Sh3 = dg["Sh3", i].Value.ToString().Trim();
                            Aglam_AnbarGardany_class._Diff_Mnd_Kala = dg["Diff_Mnd_Kala", i].Value.ToString().Trim();
                            Aglam_AnbarGardany_class._Check_Sh_Kala = Convert.ToBoolean(dg["Check_Sh_Kala", i].Value.ToString());

                            Aglam_AnbarGardany_class._ID_tbl_Anb_G = ID_tbl_Anb_G;
                            #endregion

                            if (!Aglam_AnbarGardany_class.Insert_Taransaction())
                                throw new Exception();

                            dtSearch = Aglam_AnbarGardany_class.select_Taransaction("select ID_tbl_F_Aglm_Anb_G from tbl_F_Aglm_Anb_G where ID_tbl_Anb_G=" + ID_tbl_Anb_G.ToString() + " order by ID_tbl_F_Aglm_Anb_G desc");

                            // The cell's old value is recorded before it is overwritten, so the
                            // catch can restore it if the transaction is rolled back.
                            insertedLineIds[i] = dg["ID_tbl_F_Aglm_Anb_G", i].Value;
                            dg["ID_tbl_F_Aglm_Anb_G", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm_Anb_G"].ToString();
                        }
                        else if (long.Parse(dg["ID_tbl_F_Aglm_Anb_G", i].Value.ToString().Trim()) != 0)
                        {
                            #region With Update

                            // Only the tag, quantities, Sh counts, difference and checked flag are
                            // updated; the item and unit of an existing line stay as stored.
                            Aglam_AnbarGardany_class._Tag = dg["Tag", i].Value.ToString().Trim();
                            Aglam_AnbarGardany_class._Mnd_Kala_In_Sys = double.Parse(dg["Mnd_Kala", i].Value.ToString().Trim());
                            Aglam_AnbarGardany_class._Sh1 = dg["Sh1", i].Value.ToString().Trim();
                            Aglam_AnbarGardany_class._Sh2 = dg["Sh2", i].Value.ToString().Trim();
                            Aglam_AnbarGardany_class._Sh3 = dg["Sh3", i].Value.ToString().Trim();
                            Aglam_AnbarGardany_class._Diff_Mnd_Kala = dg["Diff_Mnd_Kala", i].Value.ToString().Trim();
                            Aglam_AnbarGardany_class._Check_Sh_Kala = Convert.ToBoolean(dg["Check_Sh_Kala", i].Value.ToString());

                            // The update targets the line by the id held in the grid.
                            Aglam_AnbarGardany_class._ID_tbl_F_Aglm_Anb_G = long.Parse(dg["ID_tbl_F_Aglm_Anb_G", i].Value.ToString().Trim());


                            if (!Aglam_AnbarGardany_class.Update_Taransaction())
                                throw new Exception();
                            #endregion

                        }
                        #endregion
                    }

                    int count_peyvast = 0;
                    // Attachments are replaced wholesale: all files stored for this header and
                    // type are deleted, then every row of the shared table is inserted again. A
                    // null table leaves the stored files untouched.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        files_F_class._ID_tbl_F = ID_tbl_Anb_G;
                        files_F_class._Type_tbl_F = "tbl_Anb_G";

                        // The delete uses the _ID_tbl_F and _Type_tbl_F values set just above, the
                        // same pair the insert loop writes.
                        if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                            throw new Exception();

                        count_peyvast = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int i = 0; i < count_peyvast; i++)
                        {
                            #region File

                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];

                            files_F_class._ID_tbl_F = ID_tbl_Anb_G;
                            files_F_class._Type_tbl_F = "tbl_Anb_G";
                            #endregion

                            if (!files_F_class.insert_Taransaction())
                                throw new Exception();
                        }
                    }

                    #region Log
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش انبارگردانی*" + Environment.NewLine;
                    log_class._Log_Description += "انبار : " + cmbAnbar.Text + Environment.NewLine;
                    log_class._Log_Description += "مسئول انبارگردانی : " + cmbTaraf_Hesab.Text + Environment.NewLine;
                    // The edit log records the document date from txtDt, not the creation date and
                    // time the insert log uses.
                    log_class._Log_Description += "تاریخ : " + txtDt.Text;
                    log_class._Form_Name = "فرم انبارگردانی";
                    if (!log_class.insert1())
                        throw new Exception();
                    #endregion

                    // Commits and clears the shared transaction just as the insert branch does,
                    // then reloads the record.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    LState.Text = "اطلاعات ویرایش گردید.";
                    Load_Dt_Anbar_Gardany();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Also reached when a data call returned false and was converted into an
                // exception.
                LState.Text = "خطا در ثبت اطلاعات.";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // When no existing record was loaded, the id goes back to 0, so the next save
                // retries as an insert rather than updating a header that was rolled back.
                if (dtOldAnbar_Gardany == null || dtOldAnbar_Gardany.Rows.Count <= 0)
                    ID_tbl_Anb_G = 0;

                // A non-null transaction means the failure happened before commit. Grid line ids
                // recorded during the update branch are put back, then the transaction is rolled
                // back, disposed and cleared.
                if (DataAccessLayer.objTrans != null)
                {
                    // Each key is a grid row index, and each value is the cell content that row
                    // held before its line was inserted.
                    foreach (KeyValuePair<int, object> kv in insertedLineIds)
                        dg["ID_tbl_F_Aglm_Anb_G", kv.Key].Value = kv.Value;
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every path, including a validation return and a successful commit, so
                // the shared connection is always closed after a save attempt.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
