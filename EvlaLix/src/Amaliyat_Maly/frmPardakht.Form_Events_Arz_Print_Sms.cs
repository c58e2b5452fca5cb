/*
 * Runs the payment form's lifecycle around the main save logic: resetting the form for a new
 * payment, deciding whether closing needs a save prompt, choosing a currency, printing, and
 * sending SMS. Many handlers share the same form fields: ID_tbl_PA1 (the loaded payment id, 0 for
 * a new one), Save_PardaKht_And_Sanad ("Not_Saved"/"Is_Saved") and J_PA (the running total).
 * Clear_TexBoxes resets these, btnSave_Click updates the save flag, and frmPardakht_FormClosing
 * reads the flag to decide whether to prompt, save, cancel the close or delete pending cheque
 * rows. The dtSearch field is reused as a scratch table by most methods, so its contents only last
 * until the next query.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ClassLayer;
using System.Data.Common;
using System.Linq;
using EvlaLix.Reports;

using DataLayer;


namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts the form back into "new payment" state. It resets the id and save flag, clears
        /// grids and totals, and stamps today's Shamsi date, and it is the point where editing
        /// controls get locked or unlocked depending on how the form was opened and which documents
        /// exist this fiscal year.
        /// </summary>
        private void Clear_TexBoxes()
        {
            try
            {
                // When the form was opened for one of these invoice-related payment kinds, the
                // payer and type selectors and the new/save buttons are locked. BAG_Factor and
                // M_GT_G2 are zeroed so no invoice amount carries over into the cleared form.
                if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_Kharid" ||
                 Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Kharid" ||
                 Call_This_Page_For1 == "Called_For_Pardakht_Factor_Bargasht_Az_Forosh" ||
                 Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Bargasht_AZ_Forosh" ||
                 Call_This_Page_For1 == "Called_For_Pardakht_Factor_BargashtAz_Forosh_Khedmat")
                {
                    btnNew.Enabled = false;
                    btnSave.Enabled = false;
                    cmbType_Pardakht.Enabled = false;
                    cmbTaraf_Hesab.Enabled = false;
                    cmbID_tbl_PA.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    btnAdd_Pardakht_Chek.Enabled = false;
                    btnAdd_Kharj_Check.Enabled = false;
                    BAG_Factor = 0;
                    M_GT_G2 = 0;
                }
                else
                {
                    // Looks up documents of type Ekhtetamye and Bastan_HesabHaye_Sod_Zyany for the
                    // current fiscal year. Editing is re-enabled only when neither query returns a
                    // row; if either exists, the controls stay in whatever enabled state they
                    // already had.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPardakht");
                    dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPardakht");
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        btnNew.Enabled = true;
                        btnSave.Enabled = true;
                        cmbType_Pardakht.Enabled = true;
                        cmbID_tbl_PA.Enabled = true;
                        cmbTaraf_Hesab.Enabled = true;
                        cmbTaraf_Hesab.Focus();
                        btnAdd_Pardakht_Chek.Enabled = true;
                        btnAdd_Kharj_Check.Enabled = true;
                    }
                }

                // With ID_tbl_PA1 = 0 and the flag at "Not_Saved", frmPardakht_FormClosing treats
                // the form as an unsaved new payment, and prompts only once J_PA becomes nonzero.
                Save_PardaKht_And_Sanad = "Not_Saved";
                ID_tbl_PA1 = 0;
                ID_tbl_S1_Str = 0;
                // Clearing the global Global_ID_tbl_DA_PA along with the local fields keeps a
                // selection from the previous payment from leaking into the next one.
                cmbID_tbl_PA.Text = "";
                ClassLayer.GlobalVars.Global_ID_tbl_DA_PA = "";
                LState.Text = "";
                txtID_tbl_S1.Text = "";
                tbl_PA_Descript_KeyDown = string.Empty;
                txtDesc_PA.Enabled = true;
                txtDate_PA.Enabled = true;
                DGChek.Enabled = true;
                T_Mablag_From_S.Enabled = true;
                cmbSandog.Enabled = true;
                TN_R_S.Enabled = true;
                txtDC_Frm_Sandog.Enabled = true;
                TDate_Pardakht_Be_Sandog.Enabled = true;
                DGBardasht_Az_Hesab.Enabled = true;
                btnAdd_Sandog.Enabled = true;
                btnAdd_Bardasht_Az_Hesab.Enabled = true;
                // View and delete only make sense for a stored payment, so they stay off until a
                // payment is loaded or saved.
                btnView.Enabled = false;
                btnDel.Enabled = false;

                // Payment and cash dates default to today's Shamsi date. TDate_Create also appends
                // the time as 24-hour HH:mm:ss after an underscore, so two payments created on the
                // same day still get different stamps.
                ClassLayer.ShamsiDate ShamsiDate1 = new ClassLayer.ShamsiDate();
                txtDate_PA.Text = ShamsiDate1.miladi_to_shamsi(DateTime.Now);
                TDate_Create.Text = ShamsiDate1.miladi_to_shamsi(DateTime.Now) + "_" + System.DateTime.Now.ToString("HH:mm:ss");
                TDate_Pardakht_Be_Sandog.Text = ShamsiDate1.miladi_to_shamsi(DateTime.Now);
                txtDesc_PA.Text = "";

                // DataSource is set to null first, because Rows.Clear cannot be used on a grid
                // that is still bound to a data source.
                DGChek.DataSource = null;
                DGChek.Rows.Clear();
                T_J_PA_Chek.Text = "0";

                T_Mablag_From_S.Text = "0";
                TN_R_S.Text = "0";
                txtDC_Frm_Sandog.Text = "0";

                DGBardasht_Az_Hesab.Rows.Clear();
                T_J_PA_H.Text = "0";

                DgKhrj_Ch.DataSource = null;
                DgKhrj_Ch.Rows.Clear();
                txtKharj_Chek.Text = "0";

                dgS.Rows.Clear();

                T_J_PA_Sayer.Text = "0";
                T_J_PA.Text = "0";
                // The numeric totals are reset alongside their display text boxes. FormClosing
                // tests J_PA, so leaving it nonzero would trigger a save prompt for an empty form.
                J_PA = 0;
                J_PA_Chek = 0;
                J_Mablag_From_S = 0;
                J_PA_H = 0;
                J_Khrj_Ch = 0;

                // If an opening document (Eftetahye) already exists this fiscal year, the
                // opening-balance option is unchecked and locked.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht");
                if (dtSearch.Rows.Count > 0)
                {
                    chkUse_AvalD.Checked = false;
                    chkUse_AvalD.Enabled = false;
                }

                // The opening-balance option is also locked in every fiscal year whose id is not
                // 1, regardless of the query above.
                if (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly != 1)
                {
                    chkUse_AvalD.Checked = false;
                    chkUse_AvalD.Enabled = false;
                }

                // Each "old" table holds the rows of the previously loaded payment. They are
                // emptied only when they hold rows, so a fresh form starts with no prior data.
                if (dt_Old_S.Rows.Count > 0)
                {
                    dt_Old_S.Dispose();
                    dt_Old_S.Clear();
                }
                if (dt_Old_PA.Rows.Count > 0)
                {
                    dt_Old_PA.Dispose();
                    dt_Old_PA.Clear();
                }

                if (dt_Old_P_CH.Rows.Count > 0)
                {
                    dt_Old_P_CH.Dispose();
                    dt_Old_P_CH.Clear();
                }
                if (dt_Old_Bardasht_Az_Hesab.Rows.Count > 0)
                {
                    dt_Old_Bardasht_Az_Hesab.Dispose();
                    dt_Old_Bardasht_Az_Hesab.Clear();
                }

                dtSearch.Dispose(); dtSearch1.Dispose();
                // Per-cheque detail tables live in dt_Old_V_P_ch, indexed in step with the rows of
                // dt_Old_P_CH.
                for (int i = 0; i < dt_Old_P_CH.Rows.Count; i++) dt_Old_V_P_ch[i].Dispose();
                this.Cursor = Cursors.Default;
            }
            catch (Exception Err)
            {
                // Any failure during the reset restores the cursor and shows the exception message
                // in a right-aligned message box; the form stays open in whatever partial state it
                // reached.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void T_J_PA_TextChanged(object sender, EventArgs e)
        {
            if (T_J_PA.Text != string.Empty)
            {
                // Reformats the total with thousands separators after stripping existing commas,
                // e.g. "1234567" or "1,234,567" both become "1,234,567". The caret is then moved
                // to the end, because replacing Text puts it back at the start.
                T_J_PA.Text = double.Parse(T_J_PA.Text.Replace(",", "")).ToString("#,0");
                T_J_PA.Select(T_J_PA.TextLength, 0);
            }
            else T_J_PA.Text = "";
        }

        /// <summary>
        /// Decides what happens to unsaved work when the window closes. The prompt buttons are
        /// handled by DialogResult: Cancel runs a save, Yes keeps the form open, and No discards
        /// or, for an existing payment, saves.
        /// </summary>
        private void frmPardakht_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Callers that set Close_This_Page_Without_Update to "Close_Without_Update" skip
                // every check and prompt below.
                if (Close_This_Page_Without_Update == "Close_Without_Update") return;

                // A new payment (no id yet) that has not been saved and has a nonzero total is the
                // only new-payment case that prompts.
                if (ID_tbl_PA1 == 0 && Save_PardaKht_And_Sanad == "Not_Saved" && J_PA != 0)
                {
                    System.Windows.Forms.DialogResult result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    if (result1 == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // btnSave_Click sets Save_PardaKht_And_Sanad. If it is still "Not_Saved"
                        // afterwards, the save failed or was refused, so the close is cancelled
                        // and the user can correct the form.
                        btnSave_Click(null, null);

                        if (Save_PardaKht_And_Sanad == "Is_Saved")
                        {
                        }
                        else if (Save_PardaKht_And_Sanad == "Not_Saved")
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (result1 == System.Windows.Forms.DialogResult.Yes)
                    {
                        // This result keeps the window open without saving.
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        e.Cancel = true;
                        return;
                    }
                    else if (result1 == System.Windows.Forms.DialogResult.No)
                    {
                        // Discard path. It finds cheque-payment rows this user created in the
                        // current fiscal year that are still attached to no payment (ID_tbl_PA =
                        // 0). For each one it deletes its V_P_Ch details, then the row itself,
                        // then marks the underlying cheque book entry as unused, so that cheque
                        // number can be issued again.
                        dtSearch = P_Ch_class.select("select tbl_P_Ch.ID_tbl_P_Ch,tbl_P_Ch.ID_tbl_D_Ch\r\n                                                from tbl_P_Ch \r\n                                                inner join tbl_D_Ch on\r\n                                                tbl_P_Ch.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch \r\n                                                where tbl_P_Ch.ID_tbl_Users=" + int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()).ToString() + " AND   ID_tbl_PA=0\r\n                                                   AND   tbl_P_Ch.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            V_P_Ch_class._ID_tbl_P_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch"].ToString());
                            V_P_Ch_class.Delete_By_ID_tbl_P_Ch();

                            P_Ch_class._ID_tbl_P_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch"].ToString());
                            P_Ch_class.Delete();

                            chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                            chek_class._Used_N_Ch = false;
                            chek_class.Update_Used_N_Ch();
                        }

                        // The same cleanup for spent received cheques: unattached tbl_Khrj_Ch rows
                        // lose their details and are deleted, and the received cheque they used
                        // has Is_Khrj_Ch set back to false, so it can be spent again.
                        dtSearch = P_Ch_class.select("select ID_tbl_Daryaft_Chek,ID_tbl_Khrj_Ch from tbl_Khrj_Ch\r\n                                                        where ID_tbl_PA=0 AND ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + "AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
                            V_Khrj_Ch_class.Delete_By_ID_tbl_Khrj_Ch();

                            Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
                            Khrj_Ch_class.Delete();

                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                            daryaft_Chek_class._Is_Khrj_Ch = false;
                            daryaft_Chek_class.Update_Is_Khrj_Ch();
                        }
                    }
                }
                // From here on the payment already has an id but was not saved in this session.
                // The early returns below let the form close with no prompt.
                if (ID_tbl_PA1 != 0 && Save_PardaKht_And_Sanad == "Not_Saved")
                {
                    if (dt_Old_S.Rows.Count > 0)
                    {
                        // If the loaded document's status column equals the fixed status text
                        // compared here, the form closes without asking.
                        if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم") return;
                    }

                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht");
                    // If an opening document exists, the opening-balance option is checked and the
                    // fiscal year id is 1, the form also closes without a prompt.
                    if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked == true && GlobalVars.Global_ID_tbl_SalMaly == 1) return;


                    // Payments whose stored C_B_frm is one of these three codes close silently.
                    // For any code other than BG_P, the form also closes silently when it was
                    // opened with an empty Call_This_Page_For1. Only BG_P payments, or other
                    // payments opened from a caller, reach the prompt.
                    if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_KH" ||
                     dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_FBB_Fo" ||
                     dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_FFB_KHed")
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    else if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() != "BG_P")
                    {
                        if (Call_This_Page_For1 == "")
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            return;
                        }
                    }

                    System.Windows.Forms.DialogResult result2 = FarsiMessageBox.MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    if (result2 == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // As in the new-payment branch: if the save leaves the flag at
                        // "Not_Saved", the close is cancelled.
                        btnSave_Click(null, null);
                        if (Save_PardaKht_And_Sanad == "Is_Saved")
                        {
                        }
                        else if (Save_PardaKht_And_Sanad == "Not_Saved")
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (result2 == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        e.Cancel = true;
                        return;
                    }
                    else if (result2 == System.Windows.Forms.DialogResult.No)
                    {
                        // For an existing payment this result also runs a save, and it cancels the
                        // close if the save did not succeed.
                        btnSave_Click(null, null);
                        if (Save_PardaKht_And_Sanad == "Is_Saved")
                        {
                        }
                        else if (Save_PardaKht_And_Sanad == "Not_Saved")
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception Err)
            {
                // The flag is reset so a later close attempt is judged as unsaved. e.Cancel is
                // left as it was, so an error on its own does not keep the window open.
                Save_PardaKht_And_Sanad = "Not_Saved";
                this.Cursor = System.Windows.Forms.Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Releases the form's shared tables once the window is gone. It also empties the global
        /// dtPeyvast_Factors table, so the next form that reads it does not see factors linked from
        /// this payment.
        /// </summary>
        private void frmPardakht_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                dtSearch.Dispose();
                dtSearch1.Dispose();
                dtSandog.Dispose();
                dt_Old_S.Dispose();
                dt_Old_PA.Dispose();
                dt_Old_P_CH.Dispose();
                dt_Old_Bardasht_Az_Hesab.Dispose();
                if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                {
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Dispose();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Clear();
                }
                for (int i = 0; i < dt_Old_P_CH.Rows.Count; i++) dt_Old_V_P_ch[i].Dispose();
            }


            catch (Exception Err)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmPardakht_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Each shortcut acts only when its button is enabled, so locked forms cannot be saved,
            // viewed, created or deleted from the keyboard. Ctrl+S and F3 form one chain; Ctrl+N,
            // F4 and Escape form a second chain that is tested independently.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true) btnSave_Click(null, null);
            else if (e.KeyCode == Keys.F3 && btnView.Enabled == true) btnView_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled == true) btnNew_Click(null, null);
            else if (e.KeyCode == Keys.F4 && btnDel.Enabled == true) btnDel_Click(null, null);
            else if (e.KeyCode == Keys.Escape) this.Close();
        }

        /// <summary>
        /// Opens the currency picker under the combo box. The current currency id goes out through
        /// Global_ID_tbl_Kala, and the dialog leaves the chosen id in that same global.
        /// </summary>
        private void cmbName_Arz_DropDown(object sender, EventArgs e)
        {
            try
            {
                ClassLayer.GlobalVars.Global_Search_Str = "";
                // long.Parse needs txtID_tbl_Arz to hold a number; the reset path below writes "0"
                // rather than leaving it empty for this reason.
                ClassLayer.GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Arz.Text);
                var Setting = new EvlaLix.Search_Select.frmSearch_Select_Kala("tbl_Arz");
                // Right-aligns the picker with the combo box, 2 pixels below it. For example, with
                // the combo's Right at 400 and a dialog 300 wide, x is 100 in form coordinates,
                // and PointToScreen converts that to screen coordinates.
                System.Drawing.Point Start_Location = new System.Drawing.Point(cmbName_Arz.Right - Setting.Width, (cmbName_Arz.Bottom + 2));
                System.Drawing.Point point = this.PointToScreen(Start_Location);
                Setting.Location = point;
                Setting.ShowDialog();

                // A zero id after the dialog means nothing was chosen, so the currency fields are
                // cleared and the id text is reset to "0".
                if (GlobalVars.Global_ID_tbl_Kala == 0)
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

                // Loads the Tmbg value stored for the pair (chosen currency, currency id 1). When
                // no such row exists, txtMbg_Arz keeps its previous text.
                dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz2=1 and ID_tbl_Arz1=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala);
                if (dtSearch.Rows.Count > 0) txtMbg_Arz.Text = dtSearch.Rows[0]["Tmbg"].ToString();
            }
            catch (Exception Err)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same picker as the drop-down handler, opened with the Space key, so the currency can be
        /// chosen without the mouse.
        /// </summary>
        private void cmbName_Arz_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    ClassLayer.GlobalVars.Global_Search_Str = "";
                    ClassLayer.GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Arz.Text);
                    var Setting = new EvlaLix.Search_Select.frmSearch_Select_Kala("tbl_Arz");
                    System.Drawing.Point Start_Location = new System.Drawing.Point(cmbName_Arz.Right - Setting.Width, (cmbName_Arz.Bottom + 2));
                    System.Drawing.Point point = this.PointToScreen(Start_Location);
                    Setting.Location = point;
                    Setting.ShowDialog();

                    if (GlobalVars.Global_ID_tbl_Kala == 0)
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
                    if (dtSearch.Rows.Count > 0) txtMbg_Arz.Text = dtSearch.Rows[0]["Tmbg"].ToString();
                }
            }
            catch (Exception Err)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Swallows every key whose character falls in these categories, so the currency name
        /// cannot be typed. It only changes through the picker dialogs above.
        /// </summary>
        private void cmbName_Arz_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }

        /// <summary>
        /// Currency mode and cheques are exclusive. Checking the box unlocks the currency fields,
        /// clears and locks the opening-balance option, and locks both cheque grids and their add
        /// buttons. Unchecking re-enables the cheque controls but leaves the opening-balance option
        /// locked.
        /// </summary>
        private void chkArz_CheckedChanged(object sender, EventArgs e)
        {
            if (chkArz.Checked == true)
            {
                cmbName_Arz.Enabled = true;
                txtMbg_Arz.Enabled = true;
                chkUse_AvalD.Checked = false;
                chkUse_AvalD.Enabled = false;
                btnAdd_Pardakht_Chek.Enabled = false;
                DGChek.Enabled = false;
                btnAdd_Kharj_Check.Enabled = false;
                DgKhrj_Ch.Enabled = false;

            }
            else if (chkArz.Checked == false)
            {
                cmbName_Arz.Enabled = false;
                txtMbg_Arz.Enabled = false;

                btnAdd_Pardakht_Chek.Enabled = true;
                DGChek.Enabled = true;
                btnAdd_Kharj_Check.Enabled = true;
                DgKhrj_Ch.Enabled = true;

            }
        }

        /// <summary>
        /// Prints the saved payment in one of four layouts. Nothing happens for a payment with no
        /// id (ID_tbl_PA1 = 0).
        /// </summary>
        void Printt(int indexx)
        {
            if (ID_tbl_PA1 > 0)
            {
                ClassLayer.Number_To_Harf_Class N_To_H = new ClassLayer.Number_To_Harf_Class();
                // Writes the total in words for the report: commas are stripped, e.g. "1,500"
                // becomes 1500, num2str converts that number, and the currency word is appended.
                // This happens even when indexx is not 1 to 4, in which case nothing is printed.
                txtMablagh_Horof.Text = N_To_H.num2str(double.Parse(T_J_PA.Text.Replace(",", "").Trim()).ToString());
                txtMablagh_Horof.Text += " ریال";
                if (indexx == 1)
                {
                    // Layout 1 passes the payment id as the procedure's id argument. Layouts 2 to
                    // 4 pass 0 and filter by an "and ID_tbl_PA=" clause through Print_PA1 instead.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Print_PA", ID_tbl_PA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                    frmReport_Factor Forosh = new frmReport_Factor(dtSearch, "چاپ برگه پرداخت", "", txtMablagh_Horof.Text, "PA");
                    Forosh.ShowDialog();
                }
                else if (indexx == 2)
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Print_PA1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and ID_tbl_PA=" + ID_tbl_PA1.ToString(), "frmPA");
                    // The last argument selects the report layout: PA, PA_A5, PA_A4_Az or
                    // PA_A5_Az. The two _Az layouts are the ones offered for currency payments.
                    frmReport_Factor Forosh = new frmReport_Factor(dtSearch, "چاپ برگه پرداخت", "", txtMablagh_Horof.Text, "PA_A5");
                    Forosh.ShowDialog();
                }
                else if (indexx == 3)
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Print_PA1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and ID_tbl_PA=" + ID_tbl_PA1.ToString(), "frmPA");
                    frmReport_Factor Forosh = new frmReport_Factor(dtSearch, "چاپ برگه پرداخت ارزی", "", txtMablagh_Horof.Text, "PA_A4_Az");
                    Forosh.ShowDialog();
                }
                else if (indexx == 4)
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Print_PA1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and ID_tbl_PA=" + ID_tbl_PA1.ToString(), "frmPA");
                    frmReport_Factor Forosh = new frmReport_Factor(dtSearch, "چاپ برگه پرداخت ارزی", "", txtMablagh_Horof.Text, "PA_A5_Az");
                    Forosh.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Each print menu item maps to one layout number in Printt.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }
        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }
        private void p3_Click(object sender, EventArgs e)
        {
            Printt(3);
        }
        private void p4_Click(object sender, EventArgs e)
        {
            Printt(4);
        }

        /// <summary>
        /// Pressing Space twice in a row opens the description picker. The flag records that the
        /// previous key was Space, and any other key clears it. For example, typing "x", then
        /// Space, then Space opens the dialog on the second Space.
        /// </summary>
        private void txtDesc_PA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                if (tbl_PA_Descript_KeyDown == "Space")
                {
                    // The current description goes out through Global_Name_Hesab_Sarfasl, and the
                    // picker's choice comes back through the same global, replacing the text box
                    // content.
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = txtDesc_PA.Text.Trim();
                    EvlaLix.Search_Select.frmSearch_Select_Descript Search_Select = new EvlaLix.Search_Select.frmSearch_Select_Descript("tbl_PA");
                    Search_Select.StartPosition = FormStartPosition.CenterParent;
                    Search_Select.ShowDialog();
                    txtDesc_PA.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    tbl_PA_Descript_KeyDown = string.Empty;
                }
                else tbl_PA_Descript_KeyDown = "Space";
            }
            else tbl_PA_Descript_KeyDown = string.Empty;
        }

        /// <summary>
        /// Leaving the box clears the flag, so one Space before leaving and one after returning
        /// does not count as a double press.
        /// </summary>
        private void txtDesc_PA_Leave(object sender, EventArgs e)
        {
            tbl_PA_Descript_KeyDown = string.Empty;
        }

        /// <summary>
        /// Sends a payment SMS to the counterparty, for saved payments only. It runs only when the
        /// payment type combo has index 0, 1 or 2; other types do nothing.
        /// </summary>
        private void SmsCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_PA1 > 0)
                {
                    if (cmbType_Pardakht.SelectedIndex == 0 || cmbType_Pardakht.SelectedIndex == 1 || cmbType_Pardakht.SelectedIndex == 2)
                    {
                        Application.UseWaitCursor = true;
                        // The SMS class receives the loaded payment rows, the recipient kind, the
                        // counterparty id and name, and the payment id and table. long.Parse
                        // expects txtID_tbl_TarafHesab to hold a numeric id.
                        ClassLayer.SmsEmail_Class SmsEmail_Class1 = new ClassLayer.SmsEmail_Class(dt_Old_PA, "Customer", long.Parse(txtID_tbl_TarafHesab.Text), cmbTaraf_Hesab.Text.Trim(), ID_tbl_PA1, "tbl_PA", cmbType_Pardakht.Text, "");
                        // The string returned by SendSms is shown as the send status.
                        FarsiMessageBox.MsgBox.ShowMessage(0, SmsEmail_Class1.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Application.UseWaitCursor = false;
                    }
                }
            }
            catch (Exception Err)
            {
                // The wait cursor is reset here as well, because an exception skips the reset
                // inside the try block.
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same as the customer SMS but with the "Boss" recipient kind, and without the
        /// payment-type restriction, so it runs for any saved payment.
        /// </summary>
        private void SmsBoss_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_PA1 > 0)
                {
                    Application.UseWaitCursor = true;
                    ClassLayer.SmsEmail_Class SmsEmail_Class1 = new ClassLayer.SmsEmail_Class(dt_Old_PA, "Boss", long.Parse(txtID_tbl_TarafHesab.Text), cmbTaraf_Hesab.Text.Trim(), ID_tbl_PA1, "tbl_PA", cmbType_Pardakht.Text, "");
                    FarsiMessageBox.MsgBox.ShowMessage(0, SmsEmail_Class1.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Application.UseWaitCursor = false;
                }
            }
            catch (Exception Err)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
