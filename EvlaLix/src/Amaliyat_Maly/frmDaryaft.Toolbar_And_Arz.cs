/*
 * Toolbar, reset, close and currency-pick handlers for a receipt form. They work over shared form
 * state: ID_tbl_DA1 (0 while the receipt is unsaved), is_Save_Final, the running total J_DA, the
 * dt_Old_* tables of a loaded receipt, and Call_This_Page_For1, which records the caller context.
 * btnNew_Click and frmDaryaft_FormClosing run the same unsaved-changes check, and the reply either
 * saves through btnSave_Click, stays on the form, or discards. Discarding a new receipt deletes
 * the check rows stored under ID_tbl_DA=0 for the current user and fiscal year, together with
 * their linked rows. Clear_TexBoxes resets the grids, totals and dates and re-enables controls
 * depending on the caller and on which year-end documents exist. The currency handlers open a
 * search dialog that returns its pick through ClassLayer.GlobalVars.Global_ID_tbl_Kala, then load
 * that currency's fields.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        #region تنظیم اولیه و دکمه های نوار ابزار
        /// <summary>
        /// Starts a new receipt after first offering to keep unsaved work. Each early return leaves
        /// the current entry on screen. Only paths that reach the final line, or call
        /// Clear_TexBoxes themselves, reset the form.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // First case: the receipt was never saved (id 0) but has a nonzero total, so entered
            // data could be lost. With id 0 and J_DA of 0 neither branch runs and the form is
            // cleared directly.
            if (ID_tbl_DA1 == 0 && is_Save_Final == false && J_DA != 0)
            {
                DialogResult result_1 = FarsiMessageBox.MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);

                // A Cancel result runs the save. If btnSave_Click did not set is_Save_Final, the
                // method stops so the entry is kept; otherwise it goes on to the final
                // Clear_TexBoxes.
                if (result_1 == DialogResult.Cancel)
                {
                    btnSave_Click(null, null);
                    if (is_Save_Final == true)
                    { }
                    else if (is_Save_Final == false)
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
                else if (result_1 == DialogResult.Yes)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                else if (result_1 == DialogResult.No && Call_This_Page_For1 == "")
                {
                    if (DGChek.Rows.Count > 0)
                    {
                        // The query finds every check row of this user in the current fiscal year
                        // that still has ID_tbl_DA=0, not only the rows shown in the grid.
                        dtSearch = daryaft_Chek_class.select(@"select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek 
                                                                where  tbl_Daryaft_Chek.ID_tbl_Users=" + int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()) + " AND ID_tbl_DA=0 AND tbl_Daryaft_Chek.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            // Each check row is deleted first and then the rows linked to it. The
                            // close handler performs the same two deletes in the opposite order.
                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                            daryaft_Chek_class.Delete();

                            v_ch_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                            v_ch_class.Delete_By_ID_tbl_Daryaft_Chek();
                        }
                    }
                    this.Cursor = Cursors.Default;
                    Clear_TexBoxes();
                    return;
                }
                else if (result_1 == DialogResult.No && Call_This_Page_For1 != "")
                {
                    if (DGChek.Rows.Count > 0)
                    {
                        dtSearch = daryaft_Chek_class.select(@"select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek 
                                                                where  tbl_Daryaft_Chek.ID_tbl_Users=" + int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()) + " AND ID_tbl_DA=0 AND tbl_Daryaft_Chek.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                            daryaft_Chek_class.Delete();

                            v_ch_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                            v_ch_class.Delete_By_ID_tbl_Daryaft_Chek();
                        }
                    }
                    this.Cursor = Cursors.Default;
                    return;
                }
            }
            else if (ID_tbl_DA1 != 0 && is_Save_Final == false)
            {
                // Close_Without_Update skips all prompting and just clears.
                if (Close_This_Page_Without_Update == "Close_Without_Update")
                {
                    Clear_TexBoxes();
                    return;
                }

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                // When the year has an Eftetahye document, the use-opening-balance box is checked
                // and the fiscal year id is 1, the method returns with nothing changed.
                if ((dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked == true) && (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly == 1)) return;

                // Receipts whose C_B_frm is one of these eight codes get New and Save disabled and
                // are left untouched. For example, C_B_frm D_K_F_F disables both buttons and
                // returns.
                if ((dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_F_F" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_F_F" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_F_B_AZ_Kh" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_F_B_AZ_Kh" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_Z_F" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_Z_F" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_FF_KHed" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_FF_KHed"))
                {
                    this.Cursor = Cursors.Default;
                    btnNew.Enabled = false;
                    btnSave.Enabled = false;
                    return;
                }
                else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() != "BG_D" && Call_This_Page_For1 == "")
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                // A loaded document whose Vazyat_S1 is دائم is cleared without any save being
                // offered.
                if (dt_Old_S.Rows.Count > 0)
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        Clear_TexBoxes();
                        return;
                    }

                DialogResult result_1 = FarsiMessageBox.MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);

                if (result_1 == DialogResult.Cancel)
                {
                    btnSave_Click(null, null);
                    if (is_Save_Final == true)
                    { }
                    else if (is_Save_Final == false)
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
                else if (result_1 == DialogResult.Yes)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                else if (result_1 == DialogResult.No)
                {
                    btnSave_Click(null, null);
                    if (is_Save_Final == true)
                    { }
                    else if (is_Save_Final == false)
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
            }
            // Reached after a completed save, or when nothing needed asking; resets the form for a
            // new entry.
            Clear_TexBoxes();
        }
        /// <summary>
        /// Opens the accounting document linked to the loaded receipt as a modal frmSanad. Nothing
        /// opens until the receipt has an id and ID_tbl_S1_Str is positive.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_DA1 != 0 && ID_tbl_S1_Str > 0)
                    new Amaliyat_Maly.frmSanad(ID_tbl_S1_Str, "frmDaryaft", "").ShowDialog();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Opens the attachment dialog for the current receipt under the tbl_DA key. The id is not
        /// checked here, so an unsaved receipt passes 0.
        /// </summary>
        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            try
            {
                new Amaliyat_Maly.frmPeyvast_S1(ID_tbl_DA1, "tbl_DA").ShowDialog();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Puts the form back into new-entry state. It zeroes ID_tbl_DA1, is_Save_Final, J_DA and
        /// the sub-totals that the unsaved-changes checks read, so afterwards those checks see an
        /// empty new receipt.
        /// </summary>
        private void Clear_TexBoxes()
        {
            try
            {
                is_Save_Final = false;

                // For these eight caller contexts, New, Save, the type, party and receipt-number
                // pickers, the opening-balance box and the add-check button stay disabled.
                // BAG_Factor and Mablagh_Gest are also zeroed.
                if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Bargasht_AZ_Kharid" || Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Factor_Bargasht_AZ_Kharid" || Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh" || Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Factor_Forosh" || Call_This_Page_For1 == "Called_For_Daryaft_Factor_Zayeat" || Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh_Khedmat" || Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Karmand" || Call_This_Page_For1 == "tbl_Vam_TarafHesab")
                {
                    btnNew.Enabled = false;
                    btnSave.Enabled = false;

                    cmbType_Daryaft.Enabled = false;
                    cmbTarafHesab.Enabled = false;

                    cmbID_tbl_DA.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    btnAdd_Daryaft_Chek.Enabled = false;

                    BAG_Factor = 0;
                    Mablagh_Gest = 0;
                }
                else
                {
                    // When opened directly, editing is re-enabled only while the year has neither
                    // an Ekhtetamye nor a Bastan_HesabHaye_Sod_Zyany document. If either exists,
                    // the controls keep whatever enabled state they already had.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft");
                    dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft");

                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        btnNew.Enabled = true;

                        btnSave.Enabled = true;

                        cmbType_Daryaft.Enabled = true;
                        cmbID_tbl_DA.Enabled = true;

                        cmbTarafHesab.Enabled = true;
                        cmbTarafHesab.Focus();

                        btnAdd_Daryaft_Chek.Enabled = true;

                    }
                }

                ClassLayer.ShamsiDate P_shamsidate = new ClassLayer.ShamsiDate();
                // Dates are Shamsi strings taken from the current clock. TDate_Create also appends
                // the time in HH:mm:ss form after an underscore, e.g. the date followed by
                // _14:05:09.
                txtDate_DA.Text = P_shamsidate.miladi_to_shamsi(DateTime.Now);
                TDate_Daryaft_Be_Sandog.Text = P_shamsidate.miladi_to_shamsi(DateTime.Now);
                TDate_Create.Text = P_shamsidate.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                tbl_DA_Descript_KeyDown = "";

                txtDesc_DA.Text = "";

                ID_tbl_DA1 = 0;
                cmbID_tbl_DA.Text = "";

                // Empties the receipt key held in GlobalVars, which other screens share.
                ClassLayer.GlobalVars.Global_ID_tbl_DA_PA = "";

                ID_tbl_S1_Str = 0;

                DGChek.Rows.Clear();
                T_J_DA_Chek.Text = "0";
                T_Mablag_to_S.Text = "0";
                // This assignment comes after the date written above, so this field ends up empty.
                TDate_Daryaft_Be_Sandog.Text = "";
                TN_R_S.Text = "";
                txtDC_To_Sandog.Text = "";

                DGKartkhan.Rows.Clear();
                T_J_DA_K.Text = "0";

                DGHavale.Rows.Clear();
                T_J_DA_H.Text = "0";

                dgS.Rows.Clear();
                T_J_DA_Sayer.Text = "0";

                T_J_DA.Text = "0";

                txtDesc_DA.Enabled = true;
                txtDate_DA.Enabled = true;

                DGChek.Enabled = true;
                T_Mablag_to_S.Enabled = true;
                cmbSandog.Enabled = true;
                TN_R_S.Enabled = true;
                TDate_Daryaft_Be_Sandog.Enabled = true;

                DGKartkhan.Enabled = true;
                btnAdd_Kartkhan.Enabled = true;

                DGHavale.Enabled = true;
                btnAdd_Sandog.Enabled = true;
                btnAdd_Havale.Enabled = true;

                // View and Delete stay off until a saved receipt is loaded again.
                btnView.Enabled = false;
                btnDel.Enabled = false;
                BAG_Factor = 0;
                J_DA = 0;
                J_DA_Chek = 0;
                J_Mablag_to_S = 0;
                J_DA_K = 0;
                J_DA_H = 0;

                LState.Text = "";

                // The opening-balance box is unchecked and disabled when the year already has an
                // Eftetahye document, or when the year id is not 1. For example, year id 2 always
                // turns it off. Neither test turns it back on.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                if ((dtSearch.Rows.Count > 0))
                {
                    chkUse_AvalD.Checked = false;
                    chkUse_AvalD.Enabled = false;
                }
                if ((ClassLayer.GlobalVars.Global_ID_tbl_SalMaly != 1))
                {
                    chkUse_AvalD.Checked = false;
                    chkUse_AvalD.Enabled = false;
                }

                // Releases the lookups and empties any dt_Old_* table that still holds rows, so
                // each is empty afterwards.
                dtSearch.Dispose();
                dtSearch1.Dispose();
                if (dt_Old_S.Rows.Count > 0)
                {
                    dt_Old_S.Dispose();
                    dt_Old_S.Clear();
                }
                if (dt_Old_DA.Rows.Count > 0)
                {
                    dt_Old_DA.Dispose();
                    dt_Old_DA.Clear();
                }
                if (dt_Old_Chek.Rows.Count > 0)
                {
                    dt_Old_Chek.Dispose();
                    dt_Old_Chek.Clear();
                }
                if (dt_Old_Kartkhan.Rows.Count > 0)
                {
                    dt_Old_Kartkhan.Dispose();
                    dt_Old_Kartkhan.Clear();
                }
                if (dt_Old_Havale.Rows.Count > 0)
                {
                    dt_Old_Havale.Dispose();
                    dt_Old_Havale.Clear();
                }
                if (dt_Old_Sayer.Rows.Count > 0)
                {
                    dt_Old_Sayer.Dispose();
                    dt_Old_Sayer.Clear();
                }

                for (int i = 0; i < dt_Old_Chek.Rows.Count; i++) dt_Old_V_ch[i].Dispose();

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Close raises FormClosing, so the unsaved-changes prompt runs there.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Reformats the total with thousands separators: commas are stripped, the value is
        /// reparsed and shown with N0, and the caret moves to the end. For example, 1234567 shows
        /// as 1,234,567 and 12.6 shows as 13. Reformatted text parses back to the same string, so
        /// re-entry settles. An empty box becomes 0, and text that does not parse is reported by
        /// the catch.
        /// </summary>
        private void T_J_DA_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (T_J_DA.Text != string.Empty)
                {
                    this.T_J_DA.Text = string.Format("{0:N0}", double.Parse(T_J_DA.Text.Replace(",", "").Trim()));
                    this.T_J_DA.Select(this.T_J_DA.TextLength, 0);
                }
                else T_J_DA.Text = "0";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Runs the same checks as btnNew_Click. Where btnNew_Click would return to keep the entry,
        /// this handler sets e.Cancel so the form stays open; it never clears fields.
        /// </summary>
        private void frmDaryaft_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (ID_tbl_DA1 == 0 && is_Save_Final == false && J_DA != 0)
                {
                    DialogResult result_1 = FarsiMessageBox.MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);

                    if (result_1 == DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);

                        if (is_Save_Final == true)
                        { }
                        else if (is_Save_Final == false)
                        {
                            this.Cursor = Cursors.Default;
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (result_1 == DialogResult.Yes)
                    {
                        this.Cursor = Cursors.Default;
                        e.Cancel = true;
                        return;
                    }
                    else if (result_1 == DialogResult.No)
                    {
                        if (DGChek.Rows.Count > 0)
                        {
                            dtSearch = daryaft_Chek_class.select(@"select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek 
                                                                   where  tbl_Daryaft_Chek.ID_tbl_Users=" + int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()) + " AND ID_tbl_DA=0 AND tbl_Daryaft_Chek.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                v_ch_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                                v_ch_class.Delete_By_ID_tbl_Daryaft_Chek();

                                daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                                daryaft_Chek_class.Delete();
                            }
                        }
                    }
                }
                if (ID_tbl_DA1 != 0 && is_Save_Final == false)
                {
                    // These returns let the form close without a prompt.
                    if (Close_This_Page_Without_Update == "Close_Without_Update") return;

                    if (dt_Old_S.Rows.Count > 0)
                        if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            return;
                        }

                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                    // Same opening-balance condition as in btnNew_Click; here it lets the form
                    // close silently.
                    if ((dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked == true) && (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly == 1)) return;

                    // Receipts with the eight invoice codes close without a prompt, as do non-BG_D
                    // receipts when the form was opened directly.
                    if ((dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_F_F" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_F_F" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_F_B_AZ_Kh" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_F_B_AZ_Kh" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_Z_F" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_Z_F" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_FF_KHed" || dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_FF_KHed"))
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() != "BG_D" && Call_This_Page_For1 == "")
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // The wait cursor covers the prompt and any save; every exit path below,
                    // including the catch, resets it.
                    this.Cursor = Cursors.WaitCursor;

                    DialogResult result_1 = FarsiMessageBox.MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);

                    if (result_1 == DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);
                        if (is_Save_Final == true)
                        { }
                        else if (is_Save_Final == false)
                        {
                            this.Cursor = Cursors.Default;
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (result_1 == DialogResult.Yes)
                    {
                        this.Cursor = Cursors.Default;
                        e.Cancel = true;
                        return;
                    }
                    else if (result_1 == DialogResult.No)
                    {
                        btnSave_Click(null, null);
                        if (is_Save_Final == true)
                        { }
                        else if (is_Save_Final == false)
                        {
                            this.Cursor = Cursors.Default;
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Disposes the form's tables after closing. The global dtPeyvast_Factors, when present, is
        /// disposed and also emptied, because it lives in GlobalVars beyond this form.
        /// </summary>
        private void frmDaryaft_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtSearch.Dispose();
            dtSearch1.Dispose();
            dtSandog.Dispose();
            dt_Old_S.Dispose();
            dt_Old_DA.Dispose();
            dt_Old_Chek.Dispose();
            dt_Old_Kartkhan.Dispose();
            dt_Old_Havale.Dispose();
            dt_Old_Sayer.Dispose();
            if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
            {
                ClassLayer.GlobalVars.dtPeyvast_Factors.Dispose();
                ClassLayer.GlobalVars.dtPeyvast_Factors.Clear();
            }
            for (int i = 0; i < dt_Old_Chek.Rows.Count; i++)
            {
                dt_Old_Chek.Dispose();
                dt_Old_V_ch[i].Dispose();
            }
        }
        /// <summary>
        /// Shortcuts mirror the toolbar and respect each button's Enabled state: Ctrl+S saves, F3
        /// views, Ctrl+N starts a new receipt, Esc closes through FormClosing. ModifierKeys must
        /// equal Control exactly, so Ctrl+Shift+S does nothing.
        /// </summary>
        private void frmDaryaft_KeyDown(object sender, KeyEventArgs e)
        {
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled) btnSave_Click(null, null);
            if (e.KeyCode == Keys.F3 && btnView.Enabled) btnView_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled) btnNew_Click(null, null);
            if (e.KeyCode == Keys.Escape) Close();
        }
        #endregion
        #region جستجوی ارز
        /// <summary>
        /// Replaces the combo's own list with the search dialog. The dialog is seeded with the
        /// current currency id from txtID_tbl_Arz, which must parse as a number.
        /// </summary>
        private void cmbName_Arz_DropDown(object sender, EventArgs e)
        {
            try
            {
                ClassLayer.GlobalVars.Global_Search_Str = "";
                ClassLayer.GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Arz.Text);
                Search_Select.frmSearch_Select_Kala frmSearch_Select_Kala = new Search_Select.frmSearch_Select_Kala("tbl_Arz");
                // Right-aligns the dialog under the combo: its left edge is the combo's right edge
                // minus the dialog width, 2 pixels below the combo's bottom, converted to screen
                // coordinates.
                Point p = new Point(cmbName_Arz.Right - frmSearch_Select_Kala.Width, cmbName_Arz.Bottom + 2);
                Point Location = PointToScreen(p);

                frmSearch_Select_Kala.Location = Location;
                frmSearch_Select_Kala.ShowDialog();

                // The dialog returns its pick in Global_ID_tbl_Kala; 0 means nothing was chosen,
                // and the currency fields are cleared.
                if (ClassLayer.GlobalVars.Global_ID_tbl_Kala == 0)
                {
                    cmbName_Arz.Text = "";
                    lblCode_Arz.Text = "";

                    txtID_tbl_Arz.Text = "0";
                    return;
                }

                // Loads the name, code and id of the chosen currency. An id with no matching row
                // throws at Rows[0] and is reported by the catch.
                dtSearch = s1_class.select("select * from tbl_Arz where ID_tbl_Arz=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala);
                cmbName_Arz.Text = dtSearch.Rows[0]["Name_Arz"].ToString();
                lblCode_Arz.Text = dtSearch.Rows[0]["Code_Arz"].ToString();
                txtID_tbl_Arz.Text = dtSearch.Rows[0]["ID_tbl_Arz"].ToString();

                // The rate text comes from the tbl_TArz row with ID_tbl_Arz2 equal to 1 for this
                // currency. Without such a row, txtMbg_Arz keeps its previous value.
                dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz2=1 and ID_tbl_Arz1=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala);
                if (dtSearch.Rows.Count > 0)
                    txtMbg_Arz.Text = dtSearch.Rows[0]["Tmbg"].ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void cmbName_Arz_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space opens the same search as the drop-down and follows the same steps.
                if (e.KeyCode == Keys.Space)
                {
                    ClassLayer.GlobalVars.Global_Search_Str = "";
                    ClassLayer.GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Arz.Text);
                    Search_Select.frmSearch_Select_Kala frmSearch_Select_Kala = new Search_Select.frmSearch_Select_Kala("tbl_Arz");
                    Point p = new Point(cmbName_Arz.Right - frmSearch_Select_Kala.Width, cmbName_Arz.Bottom + 2);
                    Point Location = PointToScreen(p);

                    frmSearch_Select_Kala.Location = Location;
                    frmSearch_Select_Kala.ShowDialog();

                    if (ClassLayer.GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        cmbName_Arz.Text = "";
                        lblCode_Arz.Text = "";

                        txtID_tbl_Arz.Text = "0";
                        return;
                    }

                    dtSearch = s1_class.select("select * from tbl_Arz where ID_tbl_Arz=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala);
                    cmbName_Arz.Text = dtSearch.Rows[0]["Name_Arz"].ToString();
                    lblCode_Arz.Text = dtSearch.Rows[0]["Code_Arz"].ToString();
                    txtID_tbl_Arz.Text = dtSearch.Rows[0]["ID_tbl_Arz"].ToString();

                    dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz2=1 and ID_tbl_Arz1=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala);
                    if (dtSearch.Rows.Count > 0)
                        txtMbg_Arz.Text = dtSearch.Rows[0]["Tmbg"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Swallows typed characters of these classes (digits, control keys, letters, punctuation,
        /// separators, surrogates and symbols), so the name is normally filled through the search
        /// rather than typed.
        /// </summary>
        private void cmbName_Arz_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
                e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }
        #endregion
        #region Event Chek
        /// <summary>
        /// Currency mode enables the name and rate fields and disables the check and card grids
        /// with their add buttons. It also unchecks and disables the opening-balance box.
        /// Unchecking re-enables those grids but leaves the opening-balance box disabled. The
        /// transfer grid is not touched either way.
        /// </summary>
        private void chkArz_CheckedChanged(object sender, EventArgs e)
        {
            if (chkArz.Checked)
            {
                cmbName_Arz.Enabled = true;
                txtMbg_Arz.Enabled = true;

                chkUse_AvalD.Checked = false;
                chkUse_AvalD.Enabled = false;

                btnAdd_Daryaft_Chek.Enabled = false;
                DGChek.Enabled = false;

                btnAdd_Kartkhan.Enabled = false;
                DGKartkhan.Enabled = false;
            }
            else if (!chkArz.Checked)
            {
                cmbName_Arz.Enabled = false;
                txtMbg_Arz.Enabled = false;

                btnAdd_Daryaft_Chek.Enabled = true;
                DGChek.Enabled = true;

                btnAdd_Kartkhan.Enabled = true;
                DGKartkhan.Enabled = true;
            }
        }
        #endregion
    }
}
