/*
 * Manages the sales-agent (marketer) list and commission-scheme editing on a Windows Forms screen.
 * A click on an agent grid row either deletes that agent after reference checks or loads the
 * agent's record into the edit controls. Commission schemes are chosen from a combo whose change
 * handler runs the Proc_tbl_Porsant procedure three times and fills the header fields and the tier
 * grid. The tier grid (Az, Ta, Mg columns) is kept consistent by key filtering, display formatting
 * and a full re-validation after each edit. State is shared through form fields such as dtSearch,
 * Load_Porsant_Flag, ID_tbl_Porsant1, dt_Old_Update_Porsant and the loop counter i.
 */
using ClassLayer;
using DataLayer;
using DorlaRex;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : Form
    {
        /// <summary>
        /// Handles both delete and edit for the agent grid. The agent ID is always read from the
        /// current row, not from e.RowIndex. The agent is first re-queried so that a row already
        /// removed elsewhere is reported and skipped instead of deleted or edited. Any exception,
        /// such as a failed parse or an empty result table, ends in the message box in the catch
        /// block.
        /// </summary>
        void dgBazaryab_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click gives RowIndex -1, and an empty grid has no current row, so both
                // cases do nothing.
                if (dgBazaryab.Rows.Count > 0 && e.RowIndex >= 0)
                {

                    dtSearch = bazaryab_class.select("select ID_tbl_Bzy from tbl_Bzy where ID_tbl_Bzy=" + long.Parse(dgBazaryab["ID_tbl_Bzy", dgBazaryab.CurrentRow.Index].Value.ToString()).ToString());
                    if (dtSearch.Rows.Count == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".بازاریاب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    long ID = long.Parse(dgBazaryab["ID_tbl_Bzy", dgBazaryab.CurrentRow.Index].Value.ToString());

                    // A selected delete-column cell picks the delete path; any other cell opens
                    // the agent for editing.
                    if (dgBazaryab["clmDel_dgBazaryab", dgBazaryab.CurrentRow.Index].Selected == true)
                    {
                        // A null permission row means the current user lacks the delete right, and
                        // the handler stops before asking anything.
                        DataRow kh = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhedmat_Del");
                        if (kh == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف بازاریاب را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        DialogResult dg = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // Deletion runs only when the dialog returns DialogResult.No, the same
                        // convention the tier-row delete below uses; any other result leaves the
                        // agent untouched.
                        if (dg == System.Windows.Forms.DialogResult.No)
                        {

                            // Four reference checks run in turn: pre-invoices, sales invoices,
                            // sales-return invoices and monthly commission settings. The first
                            // table holding this agent ID blocks the delete and shows the first
                            // matching document number. Example: if tbl_FF has invoices with this
                            // ID, the message names the first one returned, and tbl_FBB and
                            // tbl_SetMoh_Porsant_Bazaryab are never queried.
                            dtSearch = Tarafhesab_class.select("select N_PF from tbl_PF where ID_tbl_Bzy=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این بازاریاب نمی باشید، از این بازاریاب در پیش فاکتور فروش به شماره   " + dtSearch.Rows[0]["N_PF"].ToString() + " استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            dtSearch = Tarafhesab_class.select("select N_F from tbl_FF where ID_tbl_Bzy=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این بازاریاب نمی باشید، از این بازاریاب در فاکتور فروش به شماره   " + dtSearch.Rows[0]["N_F"].ToString() + " استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            dtSearch = Tarafhesab_class.select("select N_FBB from tbl_FBB where ID_tbl_Bzy=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این بازاریاب نمی باشید، از این بازاریاب در فاکتور برگشت از فروش به شماره   " + dtSearch.Rows[0]["N_FBB"].ToString() + " استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            dtSearch = Porsant_Class.select("select NuSetMoh_Porsant_Bazaryab from tbl_SetMoh_Porsant_Bazaryab where ID_tbl_Bzy=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " ،مجاز به حذف این بازاریاب نمی باشید " +
                              Environment.NewLine + " از این بازاریاب در ست کردن پورسانت به بازاریاب " + Environment.NewLine + " به شماره " +
                              dtSearch.Rows[0]["NuSetMoh_Porsant_Bazaryab"].ToString() + Environment.NewLine + " .استفاده شده است " + Environment.NewLine, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The grid row is captured before any database change, so the same row
                            // can be removed from the grid once the delete and log succeed.
                            DataGridViewRow Delete_Well = dgBazaryab.Rows[dgBazaryab.CurrentRow.Index];

                            // The agent row is deleted first. Then the linked account (TarafHesab)
                            // has its agent flag cleared, so it no longer counts as an agent. If
                            // the flag update throws, the agent row is already gone and the grid
                            // still shows it.
                            bazaryab_class._ID_tbl_Bzy = ID;
                            bazaryab_class.Delete();

                            Tarafhesab_class._ID_tbl_TarafHesab = long.Parse(dgBazaryab["ID_tbl_TarafHesab", dgBazaryab.CurrentRow.Index].Value.ToString());
                            Tarafhesab_class._Bzy_TarafHesab = false;
                            Tarafhesab_class.Update_Bzy_TarafHesab();

                            // The log text takes the agent's name from the grid before the row is
                            // removed; removing it first would make CurrentRow point at another
                            // row.
                            log_class._Log_Description = "*حذف بازاریاب*" + Environment.NewLine;
                            log_class._Log_Description += "نام بازاریاب : " + dgBazaryab["Name_TarafHesab", dgBazaryab.CurrentRow.Index].Value.ToString() + " - ";
                            log_class._Form_Name = "فرم تعریف بازاریاب";
                            log_class.insert();

                            dgBazaryab.Rows.Remove(Delete_Well);

                            // Button states are recomputed after the grid shrinks, which matters
                            // when the last agent was just removed.
                            Check_Buttons_Enable_Bazaryab();
                        }
                    }

                    else
                    {
                        // The join with tbl_TarafHesab brings the account name along with every
                        // agent column. Row 0 is then read directly, so an agent deleted between
                        // the two queries throws and is reported by the catch block.
                        dtOld_Bazaryab = bazaryab_class.select(@"select tbl_Bzy.*,tbl_TarafHesab.Name_TarafHesab
                                                  from tbl_Bzy 
                                                  INNER JOIN tbl_TarafHesab ON tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                  where ID_tbl_Bzy=" + ID.ToString());

                        cmbTaraf_Hesab.Text = dgBazaryab["Name_TarafHesab", dgBazaryab.CurrentRow.Index].Value.ToString();
                        txtID_tbl_TarafHesab.Text = dtOld_Bazaryab.Rows[0]["ID_tbl_TarafHesab"].ToString();
                        txtDate_Create_Bazaryab.Text = dtOld_Bazaryab.Rows[0]["Dt_Crt_Bzy"].ToString();
                        // These direct bool casts need non-null bit columns; a DBNull value throws
                        // InvalidCastException and aborts the rest of the loading.
                        chkDefine_Sagf_Forosh1.Checked = (bool)dtOld_Bazaryab.Rows[0]["chk_SGF1"];
                        txtAZ_Sagf_Frosh1.Text = dtOld_Bazaryab.Rows[0]["A1_MB_S_Bzy"].ToString();
                        txtTA_Sagf_Frosh1.Text = dtOld_Bazaryab.Rows[0]["T1_MB_S_Bzy"].ToString();
                        txtDarsad_Forosh1.Text = dtOld_Bazaryab.Rows[0]["D_F1_Bzy"].ToString();

                        chkDefine_Sagf_Forosh2.Checked = (bool)dtOld_Bazaryab.Rows[0]["chk_SGF2"];
                        txtAZ_Sagf_Frosh2.Text = dtOld_Bazaryab.Rows[0]["A2_MB_S_Bzy"].ToString();
                        txtTA_Sagf_Frosh2.Text = dtOld_Bazaryab.Rows[0]["T2_MB_S_Bzy"].ToString();
                        txtDarsad_Forosh2.Text = dtOld_Bazaryab.Rows[0]["D_F2_Bzy"].ToString();

                        chkDefine_Padash_Forosh.Checked = (bool)dtOld_Bazaryab.Rows[0]["chk_PAD"];
                        txtDarsad_Padash.Text = dtOld_Bazaryab.Rows[0]["Mblgh_PAD_Bzy"].ToString();

                        // The stored calculation type is used as a combo index, so it must fall
                        // within the combo's item range. Example: a stored 1 selects the second
                        // item.
                        cmbType_Mohasebe_Porsant_Bzy.SelectedIndex = int.Parse(dtOld_Bazaryab.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString());

                        // The two radio pairs are set explicitly on both sides, so the form shows
                        // the stored Active/Passive states whatever was selected before.
                        if ((bool)dtOld_Bazaryab.Rows[0]["State"] == true)
                        {
                            rdoActive.Checked = true;
                            rdoPassive.Checked = false;
                        }
                        else
                        {
                            rdoActive.Checked = false;
                            rdoPassive.Checked = true;
                        }
                        if ((bool)dtOld_Bazaryab.Rows[0]["State_Pors"] == true)
                        {
                            rdoActive_Pors.Checked = true;
                            rdoPassive_Pors.Checked = false;
                        }
                        else
                        {
                            rdoActive_Pors.Checked = false;
                            rdoPassive_Pors.Checked = true;
                        }
                        cmbTaraf_Hesab.Focus();
                        cmbTaraf_Hesab.SelectAll();
                        // Edit mode is marked and the grid and search box are disabled, so the
                        // selected agent cannot change while its values are being edited.
                        Action_Bazaryab = "edit";
                        dgBazaryab.Enabled = false;
                        txtName_Search_Bazaryab.Enabled = false;

                    }
                }
            }
            catch (Exception w)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, w.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes a running row number into the first column each time a cell of the row is
        /// formatted. Example: the row at index 4 shows 5.
        /// </summary>
        void dgBazaryab_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgBazaryab.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        private void txtName_Search_Bazaryab_TextChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the list report only when dtBazaryab has rows. The table is passed with the
        /// "Bazaryab_List" key, and the form is modal, so the screen waits until the report is
        /// closed.
        /// </summary>
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            if (dtBazaryab.Rows.Count > 0)
            {
                Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtBazaryab, "چاپ لیست بازاریاب", "", "", "Bazaryab_List");
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the agents' financial transaction report as a modal dialog, with no argument from
        /// this form.
        /// </summary>
        private void btnGardesh_Hesab_Click(object sender, EventArgs e)
        {
            Reports.frmTransaction_Maly_Bzy frm = new Reports.frmTransaction_Maly_Bzy();
            frm.ShowDialog();
        }
        /// <summary>
        /// Proposes the next commission-scheme number as the current maximum plus one. Example: if
        /// the highest NuPorsant is 41, the box shows 42.
        /// </summary>
        private void Create_Number_Porsant()
        {
            try
            {
                // MAX over an empty table still returns one row, whose value is NULL.
                // DBNull.ToString() gives an empty string, which the next check turns into "1".
                dtSearch = Porsant_Class.select("select max(NuPorsant) as NuPorsant from tbl_Porsant");
                if (dtSearch.Rows.Count > 0)
                {
                    if (dtSearch.Rows[0]["NuPorsant"].ToString() != "")
                        txtNuPorsant.Text = (long.Parse(dtSearch.Rows[0]["NuPorsant"].ToString()) + 1).ToString();
                    else
                    {
                        txtNuPorsant.Text = "1";

                    }
                }
                else
                    txtNuPorsant.Text = "1";

                txtNuPorsant.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Binds the saved commission schemes to two combos and selects the first entry.
        /// Load_Porsant_Flag is false during binding so that selection-changed events raised by the
        /// binding do not start loading scheme details.
        /// </summary>
        private void Load_cmbOld_Porsant()
        {
            try
            {
                Load_Porsant_Flag = false;

                // Each display text joins the number, name and both dates, and ID_tbl_Porsant is
                // the value. In SQL Server string concatenation, a NULL name or date makes the
                // whole label NULL.
                dtcmbOld_Porsant = Porsant_Class.select(@"select N'شماره : ' +CONVERT(nvarchar(20),NuPorsant)+ '       ' + N'نام : '+NaPorsant + '       ' + N'از تاریخ : '+Dt1Porsant+ '      ' + N'تا تاریخ : '+Dt2Porsant as Number_Porsant,
                                                                     ID_tbl_Porsant
                                                            from tbl_Porsant");
                cmbOld_Porsant.DataSource = dtcmbOld_Porsant;
                cmbOld_Porsant.DisplayMember = "Number_Porsant";
                cmbOld_Porsant.ValueMember = "ID_tbl_Porsant";

                // cmPorsant1 is bound to the same DataTable as cmbOld_Porsant, so both lists show
                // the same schemes.
                cmPorsant1.DataSource = dtcmbOld_Porsant;
                cmPorsant1.DisplayMember = "Number_Porsant";
                cmPorsant1.ValueMember = "ID_tbl_Porsant";


                // The flag is still false at this point, so selecting the first scheme here shows
                // it but does not load its details.
                if (dtcmbOld_Porsant.Rows.Count > 0)
                    cmbOld_Porsant.SelectedIndex = 0;



                // Only after this line does a user's selection trigger loading. If an exception is
                // thrown earlier, the flag stays false and the combo stays inert.
                Load_Porsant_Flag = true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }



        }

        /// <summary>
        /// Loads the selected scheme. Three procedure calls fetch the header and tier rows
        /// ("Load"), the goods list ("KalaPorsant") and a last-update snapshot ("Select_Last_Up").
        /// The snapshot is kept in dt_Old_Update_Porsant for the check made before a tier row is
        /// deleted. ID_tbl_Porsant1 records which scheme is open, so a value above zero means a
        /// saved scheme is being edited.
        /// </summary>
        private void cmbOld_Porsant_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Binding events from Load_cmbOld_Porsant are ignored here, and so is an empty
                // combo text.
                if (Load_Porsant_Flag==true)
                {
                    if (cmbOld_Porsant.ValueMember != null && cmbOld_Porsant.ValueMember != "" && cmbOld_Porsant.Text.Trim() != "")
                    {
                        Cursor = Cursors.WaitCursor;

                        dtOld_Porsant = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Porsant", "Load", long.Parse(cmbOld_Porsant.SelectedValue.ToString()), 0, "", "frmPorsantBzy");
                        dt_KalaPorsant = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Porsant", "KalaPorsant", long.Parse(cmbOld_Porsant.SelectedValue.ToString()), 0, "", "frmPorsantBzy");
                        dt_Old_Update_Porsant = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Porsant", "Select_Last_Up", long.Parse(cmbOld_Porsant.SelectedValue.ToString()), 0, "", "frmPorsantBzy");

                        // Old fields and both grids are cleared before filling. DataSource is
                        // nulled first because Rows.Clear cannot be used on a data-bound grid.
                        txtNaPorsant.Text = "";
                        txtDt1Porsant.Text = "";
                        txtDt2Porsant.Text = "";
                        dgAglmPorsant.DataSource = null;
                        dgAglmPorsant.Rows.Clear();
                        dgKalaPorsant.DataSource = null;
                        dgKalaPorsant.Rows.Clear();

                        // The header values come from the first row of the Load result, so a
                        // scheme with no rows throws here and goes to the catch block.
                        ID_tbl_Porsant1 = long.Parse(dtOld_Porsant.Rows[0]["ID_tbl_Porsant"].ToString());
                        txtNuPorsant.Text = dtOld_Porsant.Rows[0]["NuPorsant"].ToString();
                        txtNaPorsant.Text = dtOld_Porsant.Rows[0]["NaPorsant"].ToString();
                        txtDt1Porsant.Text = dtOld_Porsant.Rows[0]["Dt1Porsant"].ToString();
                        txtDt2Porsant.Text = dtOld_Porsant.Rows[0]["Dt2Porsant"].ToString();
                        // Each stored code checks its matching radio button. A code outside the
                        // listed values checks nothing, and that group keeps whatever the previous
                        // scheme had set.
                        if (int.Parse(dtOld_Porsant.Rows[0]["TypeFactor"].ToString()) == 1) TypeFactor1.Checked = true;
                        if (int.Parse(dtOld_Porsant.Rows[0]["TypeFactor"].ToString()) == 2) TypeFactor2.Checked = true;
                        if (int.Parse(dtOld_Porsant.Rows[0]["TypeFactor"].ToString()) == 3) TypeFactor3.Checked = true;

                        if (int.Parse(dtOld_Porsant.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()) == 1) TypeMohasebe_TedMbg_KalaForosh1.Checked = true;
                        if (int.Parse(dtOld_Porsant.Rows[0]["TypeMohasebe_TedMbg_KalaForosh"].ToString()) == 2) TypeMohasebe_TedMbg_KalaForosh2.Checked = true;

                        if (int.Parse(dtOld_Porsant.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString()) == 1) TypeMohasebe_DarsadMbg_Porsant1.Checked = true;
                        if (int.Parse(dtOld_Porsant.Rows[0]["TypeMohasebe_DarsadMbg_Porsant"].ToString()) == 2) TypeMohasebe_DarsadMbg_Porsant2.Checked = true;

                        if (int.Parse(dtOld_Porsant.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString()) == 1) TypeMohasebe_SadePelekani_Porsant1.Checked = true;
                        if (int.Parse(dtOld_Porsant.Rows[0]["TypeMohasebe_SadePelekani_Porsant"].ToString()) == 2) TypeMohasebe_SadePelekani_Porsant2.Checked = true;

                        if (int.Parse(dtOld_Porsant.Rows[0]["TypeMohasebe_TedMbg_FactorForosh"].ToString()) == 1) TypeMohasebe_TedMbg_FactorForosh1.Checked = true;
                        if (int.Parse(dtOld_Porsant.Rows[0]["TypeMohasebe_TedMbg_FactorForosh"].ToString()) == 2) TypeMohasebe_TedMbg_FactorForosh2.Checked = true;
                        if (int.Parse(dtOld_Porsant.Rows[0]["TypeMohasebe_TedMbg_FactorForosh"].ToString()) == 3) TypeMohasebe_TedMbg_FactorForosh3.Checked = true;

                        // The Load result has one row per commission tier, with the header columns
                        // repeated on each row. Each row becomes a grid row in column order Az,
                        // Ta, Mg, tier ID.
                        for (i = 0; i < dtOld_Porsant.Rows.Count; i++)
                        {
                            dgAglmPorsant.Rows.Add(dtOld_Porsant.Rows[i]["Az"].ToString(), dtOld_Porsant.Rows[i]["Ta"].ToString(), dtOld_Porsant.Rows[i]["Mg"].ToString(), dtOld_Porsant.Rows[i]["ID_tbl_Aglm_Porsant"].ToString());
                        }

                        // After the tier grid is filled, the goods display is refreshed.
                        // ShowKala_Khedmat1 receives the KalaPorsant result fetched above.
                        ShowKala_Khedmat();
                        ShowKala_Khedmat1(dt_KalaPorsant);

                        btnDel_Porsant.Enabled = true;
                        Cursor = Cursors.Default;
                    }

                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // On failure the wait cursor is reset and the delete button is disabled, so a
                // scheme that failed to load cannot be deleted.
                btnDel_Porsant.Enabled = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Enter in the creation-date box moves focus to the commission-type combo.
        /// </summary>
        private void txtDate_Create_Bazaryab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbType_Mohasebe_Porsant_Bzy.Focus();
            }
        }
        #region dgAglmPorsant
        private void btnAdd_Row_AglmPorsant_Click(object sender, EventArgs e)
        {
            // A new tier starts with zeros in all four columns. A zero in the fourth column means
            // the tier has no stored ID yet; loaded tiers carry their ID_tbl_Aglm_Porsant there.
            dgAglmPorsant.Rows.Add("0", "0", "0", "0");
        }

        /// <summary>
        /// Removes the last tier after confirmation. Deletion is limited to the last row, so the
        /// remaining tiers stay an unbroken sequence of ranges.
        /// </summary>
        private void btnDel_Row_AglmPorsant_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgAglmPorsant.Rows.Count > 0)
                {
                    // For a saved scheme, Chek_AllReady_Updated is given the snapshot taken at
                    // load time. A false result clears the form through Clear_Porsant and cancels
                    // the delete.
                    if (ID_tbl_Porsant1 > 0)
                    {
                        if (Porsant_Class.Chek_AllReady_Updated(dt_Old_Update_Porsant, ID_tbl_Porsant1) == false)
                        {
                            Clear_Porsant();
                            return;
                        }
                    }
                    // Example: with three tiers, only the row at index 2 can be removed. A grid
                    // with no current row throws here and is reported by the catch block.
                    if (dgAglmPorsant.CurrentRow.Index != dgAglmPorsant.Rows.Count - 1)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مجاز به حذف از آخرین ردیف می باشید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    DialogResult dg = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // As with the agent delete, the row is removed only when the dialog returns
                    // DialogResult.No.
                    if (dg == System.Windows.Forms.DialogResult.No)
                    {
                        DataGridViewRow Delete_Well = dgAglmPorsant.Rows[dgAglmPorsant.CurrentRow.Index];
                        dgAglmPorsant.Rows.Remove(Delete_Well);
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Only the displayed text of the tier cells is formatted; the stored value is unchanged.
        /// In the second mode, Az and Ta show four decimals and Mg shows two. In the first mode,
        /// all three are whole numbers with group separators. Example: under an English culture,
        /// 1234.56 shows as 1,235 in the first mode. If neither radio is checked, values show
        /// unformatted.
        /// </summary>
        private void dgAglmPorsant_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (TypeMohasebe_TedMbg_KalaForosh2.Checked == true)
                {
                    if (e.ColumnIndex == dgAglmPorsant["Az", e.RowIndex].ColumnIndex || e.ColumnIndex == dgAglmPorsant["Ta", e.RowIndex].ColumnIndex)
                    {
                        if (e.Value != null && e.Value.ToString() != string.Empty)
                            e.Value = double.Parse(e.Value.ToString()).ToString("N4");
                    }

                    if (e.ColumnIndex == dgAglmPorsant["Mg", e.RowIndex].ColumnIndex)
                    {
                        if (e.Value != null && e.Value.ToString() != string.Empty)
                            e.Value = double.Parse(e.Value.ToString()).ToString("N2");
                    }
                }
                if (TypeMohasebe_TedMbg_KalaForosh1.Checked == true)
                {
                    if (e.ColumnIndex == dgAglmPorsant["Az", e.RowIndex].ColumnIndex || e.ColumnIndex == dgAglmPorsant["Ta", e.RowIndex].ColumnIndex)
                    {
                        if (e.Value != null && e.Value.ToString() != string.Empty)
                            e.Value = double.Parse(e.Value.ToString()).ToString("N0");
                    }

                    if (e.ColumnIndex == dgAglmPorsant["Mg", e.RowIndex].ColumnIndex)
                    {
                        if (e.Value != null && e.Value.ToString() != string.Empty)
                            e.Value = double.Parse(e.Value.ToString()).ToString("N0");
                    }
                }
            }
            catch (Exception)
            {
                // A value that does not parse as a number resets the whole row's Az, Ta and Mg to
                // "0", not just the failing cell.
                dgAglmPorsant["Az", e.RowIndex].Value = "0";
                dgAglmPorsant["Ta", e.RowIndex].Value = "0";
                dgAglmPorsant["Mg", e.RowIndex].Value = "0";
            }
        }

        /// <summary>
        /// Re-validates every tier after any cell edit, top to bottom. Blank cells become "0". A Ta
        /// not above its own Az is reset to 0. An Az not above the previous row's Ta resets both Az
        /// and Ta of that row. Example: row 0 is 0–100; a row 1 Az of 100 resets row 1 to 0–0,
        /// while 101–200 is kept. Commas are removed before parsing because formatted cells can
        /// hold group separators.
        /// </summary>
        private void dgAglmPorsant_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                for (i = 0; i < dgAglmPorsant.Rows.Count; i++)
                {
                    // A null cell value makes ToString throw, which ends the pass and shows the
                    // message from the catch block.
                    if (dgAglmPorsant["Az", i].Value.ToString() == null || dgAglmPorsant["Az", i].Value.ToString().Trim() == string.Empty)
                        dgAglmPorsant["Az", i].Value = "0";
                    if (dgAglmPorsant["Ta", i].Value.ToString() == null || dgAglmPorsant["Ta", i].Value.ToString().Trim() == string.Empty)
                        dgAglmPorsant["Ta", i].Value = "0";
                    if (dgAglmPorsant["Mg", i].Value.ToString() == null || dgAglmPorsant["Mg", i].Value.ToString().Trim() == string.Empty)
                        dgAglmPorsant["Mg", i].Value = "0";

                    if (double.Parse(dgAglmPorsant["Ta", i].Value.ToString().Replace(",", "")) <= double.Parse(dgAglmPorsant["Az", i].Value.ToString().Replace(",", "")))
                    {
                        dgAglmPorsant["Ta", i].Value = "0";
                    }
                    // Row i is compared with row i-1 after row i-1 has already been corrected in
                    // this same pass. So a Ta reset to 0 above makes any Az above 0 valid here.
                    if (i >= 1)
                    {
                        if (double.Parse(dgAglmPorsant["Az", i].Value.ToString().Replace(",", "")) <= double.Parse(dgAglmPorsant["Ta", i - 1].Value.ToString().Replace(",", "")))
                        {
                            dgAglmPorsant["Az", i].Value = "0";
                            dgAglmPorsant["Ta", i].Value = "0";
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        /// <summary>
        /// Editing controls are reused across cells. Unhooking first stops the numeric filter from
        /// being attached twice, and stops it from staying on a column where it does not belong.
        /// </summary>
        private void dgAglmPorsant_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Column_KeyPress);
            // Columns 0 to 2 are the positions that Rows.Add fills with Az, Ta and Mg.
            if (dgAglmPorsant.CurrentCell.ColumnIndex == 0 || dgAglmPorsant.CurrentCell.ColumnIndex == 1 || dgAglmPorsant.CurrentCell.ColumnIndex == 2)
            {

                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column_KeyPress);
                }
            }
        }
        /// <summary>
        /// Allows only digits, backspace and '/'. Every other key is marked handled and discarded,
        /// including '.', ',' and '-'.
        /// </summary>
        private void Column_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b' || e.KeyChar == '/') { e.Handled = false; }
            else { e.Handled = true; }
        }
    }
}
