/*
 * Runs the payment form's event handlers: attachments, resetting the form for a new entry,
 * closing, shortcut keys, printing and a description picker. Clear_TexBoxes puts the form back to
 * a blank "Not_Saved" state with ID_tbl_PA11 at 0. FormClosing reads those two fields, plus J_PA,
 * to decide whether to prompt, save through btnSave_Click, or delete leftover cheque rows. Printt
 * and the attachment dialog both work from ID_tbl_PA11. The description box uses a string flag
 * across key presses so that two spaces in a row open a search dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        #region پیوست فاکتور

        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the attachment dialog modally for the current payment id and the table
                // name "tbl_PA1"; on an unsaved form the id passed is 0.
                new frmPeyvast_S1(ID_tbl_PA11, "tbl_PA1").ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception from building or showing the dialog is shown as a warning box
                // instead of being thrown to the caller.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region تابع کلیر تکست باکس

        private void Clear_TexBoxes()
        {
            try
            {

                txtDate_PA.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                #region برگه های حقوق و مزایا و قرارداد

                // For these three caller codes the form can't create, save or pick cheques, and
                // its number combo stays locked.
                if (Call_This_Page_For1 == "P_Ms" || Call_This_Page_For1 == "P_Pyk" || Call_This_Page_For1 == "P_Eyd")
                {

                    btnNew.Enabled = false;
                    btnSave.Enabled = false;
                    cmbN_PA1.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    btnAdd_Pardakht_Chek.Enabled = false;
                }
                else
                {

                    // Looks in the current fiscal year for documents of the two types named in the
                    // filter; new entries are only allowed while neither exists.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPardakht1");
                    dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPardakht1");
                    // When either query returns rows, the buttons are not disabled here and keep
                    // whatever state they already had.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        btnNew.Enabled = true;
                        btnSave.Enabled = true;
                        btnAdd_Pardakht_Chek.Enabled = true;
                    }
                }
                // These resets mark the form as a new, unsaved record; FormClosing and Printt rely
                // on ID_tbl_PA11 being 0 for that case.
                Save_PardaKht_And_Sanad = "Not_Saved";
                ID_tbl_PA11 = 0;
                ID_tbl_S1_Str = 0;

                // A fresh payment number is generated only after the id has been reset to 0.
                Create_N_PA1();

                ClassLayer.GlobalVars.Global_ID_tbl_DA_PA = "";

                #endregion

                LState.Text = "";
                txtID_tbl_S1.Text = "";
                tbl_PA_Descript_KeyDown = "";

                #region فعال و غیر فعال کردن تکست باکس ها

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

                // View and delete need a saved record, so they stay off until one is loaded.
                btnView.Enabled = false;
                btnDel.Enabled = false;

                #endregion

                #region پاک کردن تکست باکس های

                txtDesc_PA.Text = "";

                #region فاکتور طرف حساب
                dgDaryaft_Konandegan.Rows.Clear();
                txtSum_mablagh.Text = "0";
                #endregion
                #region چک

                // The data source is detached first because a bound grid's rows can't be cleared
                // directly.
                DGChek.DataSource = null;
                DGChek.Rows.Clear();

                T_J_PA_Chek.Text = "0";

                #endregion

                #region صندوق
                T_Mablag_From_S.Text = "0";
                TN_R_S.Text = "0";
                txtDC_Frm_Sandog.Text = "0";
                #endregion

                #region برداشتاز حساب
                DGBardasht_Az_Hesab.Rows.Clear();

                T_J_PA_H.Text = "0";

                #endregion

                #region سایر هزینه ها
                dgS.Rows.Clear();

                T_J_PA_Sayer.Text = "0";
                #endregion

                #region جمع

                T_J_PA.Text = "0";
                #endregion

                #region جمع کل ها= 0
                J_PA = 0;
                J_PA_Chek = 0;
                J_Mablag_From_S = 0;
                J_PA_H = 0;

                #endregion

                #endregion

                #region غیر فعال کردن چک بن دائم

                // The chkUse_AvalD option stays usable only when the year has no 'Eftetahye'
                // document and the fiscal year id is exactly 1; either condition alone unchecks
                // and disables it.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht1");
                if (dtSearch.Rows.Count > 0)
                {
                    chkUse_AvalD.Checked = false;
                    chkUse_AvalD.Enabled = false;
                }
                if (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly != 1)
                {
                    chkUse_AvalD.Checked = false;
                    chkUse_AvalD.Enabled = false;
                }

                #endregion

                #region پاک کردن تابل ها و خالی کردن حافظه

                // Each cached table is only touched when it has rows, so an empty table is left
                // alone.
                if (dtRiz_PA.Rows.Count > 0)
                {
                    dtRiz_PA.Dispose();
                    dtRiz_PA.Clear();

                }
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
                dtSearch.Dispose();
                dtSearch1.Dispose();
                for (int i = 0; i < dt_Old_P_CH.Rows.Count; i++)
                    dt_Old_V_P_ch[i].Dispose();

                #endregion
                // The cursor is restored on both the success and the error path so a failure
                // doesn't leave a busy cursor.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        #endregion

        #region بازگشت به فرم قبل

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region جمع مبالغ

        //قرار دادن کاما به ارقام وارد شده
        private void T_J_PA_TextChanged(object sender, EventArgs e)
        {
            // Reformats the grand total with thousands separators, e.g. "1234567" becomes
            // "1,234,567". The text must parse as a number once commas are removed. Putting the
            // caret at the end keeps typing from jumping to the start after the text is replaced.
            if (T_J_PA.Text != String.Empty)
            {
                T_J_PA.Text = double.Parse(T_J_PA.Text.Replace(",", "")).ToString("#,0");
                T_J_PA.Select(this.T_J_PA.TextLength, 0);
            }
            else T_J_PA.Text = "";
        }

        #endregion

        #region بستن فرم

        private void frmPardakht1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A caller that sets this flag closes the form with no prompt and no cleanup.
                if (Close_This_Page_Without_Update == "Close_Without_Update")
                    return;
                // First case: a new record that was never saved but has a non-zero total.
                if (ID_tbl_PA11 == 0 && Save_PardaKht_And_Sanad == "Not_Saved" && J_PA != 0)
                {
                    System.Windows.Forms.DialogResult Diag = FarsiMessageBox.MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                                                                   MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    // Here a Cancel result runs the save. If the save leaves the flag at
                    // "Not_Saved", closing is aborted so the entry isn't lost.
                    if (Diag == System.Windows.Forms.DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);
                        if (Save_PardaKht_And_Sanad == "Is_Saved") ;
                        else if (Save_PardaKht_And_Sanad == "Not_Saved")
                        {
                            this.Cursor = Cursors.Default;
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (Diag == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.Cursor = Cursors.Default;
                        e.Cancel = true;
                        return;

                    }
                    else if (Diag == System.Windows.Forms.DialogResult.No)
                    {

                        // A No result discards the entry. It finds cheque-payment rows for the
                        // current user and fiscal year that are still not linked to a payment
                        // (ID_tbl_PA1=0).
                        dtSearch = P_Ch_class.select(@"select tbl_P_Ch1.ID_tbl_P_Ch1,tbl_P_Ch1.ID_tbl_D_Ch
                                                from tbl_P_Ch1 
                                                inner join tbl_D_Ch on
                                                tbl_P_Ch1.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch 
                                                where tbl_P_Ch1.ID_tbl_Users=" + int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()).ToString() +
                                                @" AND   ID_tbl_PA1=0
                                                   AND   tbl_P_Ch1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {

                            // For each row, the records in V_P_Ch_class are removed by the same id
                            // before the P_Ch row itself. Then the cheque leaf's used flag is set
                            // back to false.
                            V_P_Ch_class._ID_tbl_P_Ch1 = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch1"].ToString());
                            V_P_Ch_class.Delete_By_ID_tbl_P_Ch1();
                            P_Ch_class._ID_tbl_P_Ch1 = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch1"].ToString());
                            P_Ch_class.Delete();


                            chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                            chek_class._Used_N_Ch = false;
                            chek_class.Update_Used_N_Ch();



                        }

                    }
                }

                // Second case: an existing record with unsaved changes. The checks below return
                // early, and the form closes silently, for permanent documents, for linked source
                // forms and for records not opened through a caller.
                if (ID_tbl_PA11 != 0 && Save_PardaKht_And_Sanad == "Not_Saved")
                {


                    if (dt_Old_S.Rows.Count > 0)
                    {
                        // A document whose state is "دائم" closes without asking.
                        if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم") return;
                    }
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht1");
                    // The form also closes without asking when an 'Eftetahye' document exists,
                    // chkUse_AvalD is checked and the fiscal year id is 1.
                    if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked == true && ClassLayer.GlobalVars.Global_ID_tbl_SalMaly == 1)
                        return;

                    // Payments created from these five source forms close without a prompt. This
                    // line reads row 0 of dt_Old_PA, so the loaded record must have a row there.
                    if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Pyk" || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Ms" || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Pardakht_Hog"
                        || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Bazkh_Morkhs" || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_tbl_Moh_Porsant")
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    // A record from any source other than "BG_P" is only prompted for when the
                    // form was opened by a caller, that is, when Call_This_Page_For1 isn't empty.
                    if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() != "BG_P" && Call_This_Page_For1 == "")
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    System.Windows.Forms.DialogResult Diag = FarsiMessageBox.MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                                                                   MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    // In this case both Cancel and No run the save, and a failed save keeps the
                    // form open. Yes keeps it open without saving.
                    if (Diag == System.Windows.Forms.DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);
                        if (Save_PardaKht_And_Sanad == "Is_Saved") ;
                        else if (Save_PardaKht_And_Sanad == "Not_Saved")
                        {
                            this.Cursor = Cursors.Default;
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (Diag == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.Cursor = Cursors.Default;
                        e.Cancel = true;
                        return;
                    }
                    else if (Diag == System.Windows.Forms.DialogResult.No)
                    {
                        btnSave_Click(null, null);
                        if (Save_PardaKht_And_Sanad == "Is_Saved") ;
                        else if (Save_PardaKht_And_Sanad == "Not_Saved")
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
                // On an error the record is treated as unsaved. e.Cancel stays unset, so the form
                // still closes after the message.
                Save_PardaKht_And_Sanad = "Not_Saved";
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        private void frmPardakht1_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

                // Releases the form's cached tables once the window is gone.
                dtSearch.Dispose();
                dtSearch1.Dispose();
                dtSandog.Dispose();

                dt_Old_S.Dispose();
                dt_Old_PA.Dispose();
                dt_Old_P_CH.Dispose();
                dt_Old_Bardasht_Az_Hesab.Dispose();

                // The shared attachment table lives in global state, so it is checked for null
                // before being released and emptied.
                if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                {
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Dispose();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Clear();
                }
                for (int i = 0; i < dt_Old_P_CH.Rows.Count; i++)
                    dt_Old_V_P_ch[i].Dispose();

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        #endregion

        #region کدهای مربوط به کلید های فرم

        private void frmPardakht1_KeyDown(object sender, KeyEventArgs e)
        {
            // Control.ModifierKeys must equal Control exactly, so Ctrl+Shift+S doesn't count. Each
            // shortcut also requires its button to be enabled. The Ctrl+S/F3 chain and the
            // Ctrl+N/F4/Escape chain are checked separately, so one key press can run a handler
            // from each.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.F3 && btnView.Enabled == true)
                btnView_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled == true)
                btnNew_Click(null, null);
            else if (e.KeyCode == Keys.F4 && btnDel.Enabled == true)
                btnDel_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                this.Close();

        }
        #endregion

        #region چاپ

        /// <summary>
        /// Prints only a saved payment. The total is turned into words with " ریال" appended, print
        /// rows are fetched by the payment id, and the report opens with that text. indexx 1 uses
        /// the A4 layout and 2 the A5 layout. Any other value fills the words box but opens no
        /// report.
        /// </summary>
        private void Printt(int indexx)
        {
            if (ID_tbl_PA11 > 0)
            {
                ClassLayer.Number_To_Harf_Class Num_H_class = new ClassLayer.Number_To_Harf_Class();
                // The commas added by T_J_PA_TextChanged are stripped so the total parses before
                // being written out in words.
                txtMablagh_Horof.Text = Num_H_class.num2str(double.Parse(T_J_PA.Text.Replace(",", "").Trim()).ToString());
                txtMablagh_Horof.Text += " ریال";

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA1", "Print_PA1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and ID_tbl_PA1=" + ID_tbl_PA11.ToString(), "frmPA");

                if (indexx == 1)
                {

                    new Reports.frmReport_Factor(dtSearch, "چاپ برگه پرداخت گروهی", "", this.txtMablagh_Horof.Text, "PA1_A4").ShowDialog();

                }
                else if (indexx == 2)
                {
                    new Reports.frmReport_Factor(dtSearch, "چاپ برگه پرداخت گروهی", "", this.txtMablagh_Horof.Text, "PA1_A5").ShowDialog();
                }

            }
        }

        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

        #endregion




        private void txtDesc_PA_KeyDown(object sender, KeyEventArgs e)
        {
            // A second space typed right after a first one opens the description search. Any other
            // key clears the pending flag, as does leaving the box.
            if (e.KeyCode == Keys.Space)
            {
                if (tbl_PA_Descript_KeyDown == "Space")
                {
                    // The search dialog takes its starting text from this global and writes the
                    // chosen description back to it. The form reads the global after the dialog
                    // closes.
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = txtDesc_PA.Text.Trim();
                    Search_Select.frmSearch_Select_Descript frmSearch_Select_Descript1 = new Search_Select.frmSearch_Select_Descript("tbl_PA");
                    frmSearch_Select_Descript1.StartPosition = FormStartPosition.CenterParent;
                    frmSearch_Select_Descript1.ShowDialog();
                    txtDesc_PA.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    tbl_PA_Descript_KeyDown = "";
                }
                else tbl_PA_Descript_KeyDown = "Space";
            }
            else tbl_PA_Descript_KeyDown = "";

        }

        private void txtDesc_PA_Leave(object sender, EventArgs e)
        {
            // Clearing the flag on leave means a space typed before leaving and one typed after
            // returning aren't counted as a pair.
            tbl_PA_Descript_KeyDown = "";

        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is only disposed on an explicit Dispose call, not
            // during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
