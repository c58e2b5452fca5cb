/*
 * Handles three payment sources on the payment form: cheques listed in DGChek, a cash-fund
 * (Sandog) payment, and account withdrawals listed in DGBardasht_Az_Hesab. The amount text boxes
 * reformat themselves with thousands separators and trigger Calculate_J_PA so totals follow each
 * edit. The fund balance checks compare the fund's stored balance (Mnd) with the entered amount
 * before a save or edit, and let the fund's Alw_To_Mnus flag decide between refusing and asking.
 * When the form is editing a saved payment (ID_tbl_PA1 > 0), changes to saved rows first pass the
 * Chek_AllReady_Updated test against dt_Old_Update and then stamp a new last-update date and time.
 * dtSearch is a shared scratch table that many handlers overwrite, so its contents never outlive
 * one handler.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using FarsiMessageBox;
using EvlaLix.Etelaate_Paye;
using EvlaLix.Properties;
using DorlaRex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : Form
    {
        /// <summary>
        /// Opens the cheque editor for the current grid row, then reloads that cheque's amount,
        /// date and latest version flag from the database into the row, and refreshes the totals.
        /// </summary>
        private void DGChek_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DGChek.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                // Only rows with a non-zero ID take the database path; rows with ID 0 skip
                // straight to the totals.
                if (long.Parse(DGChek["ID_tbl_P_Ch", DGChek.CurrentRow.Index].Value.ToString()) != 0)
                {
                    // Confirms the cheque still exists before editing it; an empty result means
                    // another form removed it.
                    dtSearch = P_Ch_class.select(@"select ID_tbl_P_Ch from tbl_P_Ch
                                                  where ID_tbl_P_Ch=" + long.Parse(DGChek["ID_tbl_P_Ch", DGChek.CurrentRow.Index].Value.ToString()));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".چک توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    
                    if(ID_tbl_PA1 > 0)//Agar Faghat Ezafe Kardane Check An Moftade Bashad Bade Inke Update Barname Ejra Shode Bashad Jelo Az Etela Yaftan Check Migirad In Level
                    {
                        // If another form has changed this payment since it was loaded, the form
                        // flags itself and closes instead of editing stale data.
                        if (PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA1) == false)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;
                        }
                    }

                    string Tx_Sy_Tafsil = "";
                    // Detail source: "tbl_Sarfasl" when either the counterparty combo or its code
                    // box is blank, otherwise the type text held in txtType_Tafsir_In_Sayer.
                    if ((cmbTaraf_Hesab.Text.Trim() == "") || (txtCode_TarafHesab.Text.Trim() == ""))
                        Tx_Sy_Tafsil = "tbl_Sarfasl";
                    else
                        Tx_Sy_Tafsil = txtType_Tafsir_In_Sayer.Text;
                    // ShowDialog blocks, so the reload below runs only after the cheque editor
                    // closes.
                    new Etelaate_Paye.frmPardakht_Chek(long.Parse(DGChek["ID_tbl_P_Ch", DGChek.CurrentRow.Index].Value.ToString()),
                                            ID_tbl_PA1, long.Parse(txtID_tbl_TarafHesab.Text.Trim()), Typ_PA_Str, Tx_Sy_Tafsil, txtDate_PA.Text, int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()), chkUse_AvalD.Checked, "frmPardakht").ShowDialog();
                    
                    // The inner join with tbl_D_Ch means a cheque without a matching tbl_D_Ch row
                    // returns no rows; Rows[0] then throws and the catch shows the message.
                    dtSearch = P_Ch_class.select(@"select tbl_P_Ch.ID_tbl_P_Ch,
                                                        tbl_P_Ch.Dt_S_P_Ch,tbl_P_Ch.M_P_Ch
                                                        from tbl_P_Ch
													    INNER JOIN tbl_D_Ch ON
													    tbl_P_Ch.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch
                                                        where ID_tbl_P_Ch=" + long.Parse(DGChek["ID_tbl_P_Ch", DGChek.CurrentRow.Index].Value.ToString()));
                    DGChek["M_P_Ch", DGChek.CurrentRow.Index].Value = dtSearch.Rows[0]["M_P_Ch"].ToString();
                    DGChek["Dt_S_P_Ch", DGChek.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_S_P_Ch"].ToString();

                    // Ordered by ID_tbl_V_P_Ch descending, so Rows[0] is the most recent version
                    // row for this cheque.
                    dtSearch1 = P_Ch_class.select(@"select rdoPersian_V_P_Ch from tbl_V_P_Ch 
                                                        where ID_tbl_P_Ch=" + long.Parse(dtSearch.Rows[0]["ID_tbl_P_Ch"].ToString()) + " order by ID_tbl_V_P_Ch desc");
                    DGChek["rdoPersian_V_P_Ch", DGChek.CurrentRow.Index].Value = dtSearch1.Rows[0]["rdoPersian_V_P_Ch"].ToString();
                }
                // In edit mode the cheque change counts as a change to the payment, so its
                // last-update stamp is rewritten and the form data reloaded.
                if (ID_tbl_PA1 > 0)//Khodde Barname Dar Halate Virayesh Bashad
                {
                    // The date is stored as a Shamsi (Persian calendar) string and the time as
                    // 24-hour HH:mm:ss, e.g. 14:05:09.
                    PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    PA_class._ID_tbl_PA = ID_tbl_PA1;
                    PA_class.Update_LastUp();

                    Load_dt();
                }
                // Totals are recalculated in both new and edit mode, because the edited cheque
                // amount feeds them.
                Calculate_J_PA();
                Calculate_Ras_Check();
            }
            catch (Exception Ex)
            {
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void DGChek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Writes the 1-based row number into the first cell on each formatting pass, so
                // numbering stays correct after rows are removed.
                DGChek.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // Only the amount column is formatted, and the new-row placeholder and empty
                // values are skipped, so double.Parse is not given blank text.
                if (e.ColumnIndex == DGChek["M_P_Ch", e.RowIndex].ColumnIndex)
                    if (e.RowIndex != DGChek.NewRowIndex)
                        if (e.Value != null && e.Value.ToString() != string.Empty)
                        {
                            double Amount = double.Parse(e.Value.ToString());
                            // "#,##0" adds group separators and drops decimals; 1234567 is
                            // displayed as 1,234,567 while the cell value itself stays
                            // unformatted.
                            e.Value = Amount.ToString("#,##0");
                        }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Keeps the cheque total box showing a grouped number; an emptied box is reset to "0".
        /// </summary>
        private void T_J_PA_Chek_TextChanged(object sender, EventArgs e)
        {
            // Separators are stripped before parsing and re-added by "#,0"; resetting Text moves
            // the caret, so it is put back at the end to let typing continue.
            if (T_J_PA_Chek.Text != string.Empty)
            {
                //Format
                T_J_PA_Chek.Text = double.Parse(T_J_PA_Chek.Text.Replace(",", "")).ToString("#,0");
                //Selection Start Deafult
                T_J_PA_Chek.Select(T_J_PA_Chek.TextLength, 0);
            }
            else
                T_J_PA_Chek.Text = "0";
        }

      
       
        /// <summary>
        /// Binds the fund combo to all rows of tbl_Sandog, showing Name_Sandog and using
        /// ID_tbl_Sandog as SelectedValue, which the balance checks read.
        /// </summary>
        private void Load_cmb_Sandog()
        {
            try
            {
                dtSandog = sarfasl_class.select(@"select Name_Sandog,ID_tbl_Sandog from tbl_Sandog");
                cmbSandog.DataSource = dtSandog;
                cmbSandog.DisplayMember = "Name_Sandog";
                cmbSandog.ValueMember = "ID_tbl_Sandog";

                // Selects the first fund when any exist, so SelectedValue is set without user
                // action; with no funds it stays null and the balance checks pass.
                if (cmbSandog.Items.Count > 0) cmbSandog.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        /// <summary>
        /// Update_Action is set to "cancel" before the fund dialog opens, so the combo reloads only
        /// when that dialog sets it to "ok".
        /// </summary>
        private void btnAdd_Sandog_Click(object sender, EventArgs e)
        {
            GlobalVars.Update_Action = "cancel";
            new Etelaate_Paye.frmSandog(0).ShowDialog();
            if (GlobalVars.Update_Action == "ok")
            {
                Load_cmb_Sandog();
            }
        }

        private void T_Mablag_From_S_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V and Ctrl+X are suppressed because KeyPress filtering cannot stop pasted
            // non-digit text.
            if (e.Control == true && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;

            // Enter moves focus on to the fund combo.
            if (e.KeyCode == Keys.Return)
            {
                cmbSandog.Focus();
            }
        }

        private void T_Mablag_From_S_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only the digit codes 48 to 57 ('0' to '9') and 8 (Backspace); every other key
            // is swallowed.
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar==8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Reformats the fund payment amount with separators and then recalculates the payment
        /// total.
        /// </summary>
        private void T_Mablag_From_S_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // For example, typing 1234 becomes "1,234"; an emptied box becomes "0", which
                // reruns this handler and formats to "0".
                if (T_Mablag_From_S.Text != string.Empty)
                {
                    //Format
                    T_Mablag_From_S.Text = double.Parse(T_Mablag_From_S.Text.Replace(",", "")).ToString("#,0");
                    //Selection Start Deafult
                    T_Mablag_From_S.Select(T_Mablag_From_S.TextLength, 0);
                }
                else
                    T_Mablag_From_S.Text = "0";

                Calculate_J_PA();

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // A parse failure resets the box to "0", which also reruns the handler and
                // recalculates the total.
                T_Mablag_From_S.Text = "0";
            }
        }

        /// <summary>
        /// Same reformatting as the fund amount box, but with the culture's N0 format and without
        /// recalculating totals.
        /// </summary>
        private void T_J_PA_S_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (T_J_PA_S.Text != string.Empty)
                {
                    string Entered_Amount = T_J_PA_S.Text.Replace(",", "").Trim();
                    //Format
                    T_J_PA_S.Text = string.Format("{0:N0}", double.Parse(Entered_Amount.Replace(",", "")));//Tabdile Adad Be Mablagee Ba Jodakonande Sefragan
                    //Selection Start Deafult
                    T_J_PA_S.Select(T_J_PA_S.TextLength, 0);
                }
                else
                    T_J_PA_S.Text = "0";

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                T_J_PA_S.Text = "0";
            }
        }

        /// <summary>
        /// Enter moves from the fund combo to TN_R_S.
        /// </summary>
        private void cmbSandog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TN_R_S.Focus();
            }
        }

        /// <summary>
        /// Enter in TN_R_S returns focus to the fund combo, so the two fields cycle on Enter.
        /// </summary>
        private void TN_R_S_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbSandog.Focus();
            }
        }

        /// <summary>
        /// Enter in the payment-to-fund date box switches tabControl2 to its second tab.
        /// </summary>
        private void TDate_Pardakht_Be_Sandog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tabControl2.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Enter in txtDC_Frm_Sandog switches tabControl2 to its third tab.
        /// </summary>
        private void txtDC_Frm_Sandog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                tabControl2.SelectedIndex = 2;
        }

        /// <summary>
        /// Decides whether a new payment may take the entered amount from the selected fund;
        /// returns true to continue and false to stop.
        /// </summary>
        private bool Check_Mnd_Sandog_When_Sabt_Pardakht()
        {
            // Tempp is a form field reset here and left holding the projected balance, Mnd minus
            // the entered amount.
            Tempp = 0;

            try
            {
                // No selected fund or a zero amount skips all checks and returns true.
                if (cmbSandog.SelectedValue != null)
                {
                    if (double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) > 0)
                    {
                        // Khandane Etelaat Mojoodi Sandoog
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(cmbSandog.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                        // Mohasebe Mablagee Ke Dar Sandog Bakie Khvahad Mande
                        Tempp = Convert.ToDouble(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", ""));

                        // For example, a balance of 500,000 and an amount of 700,000 give Tempp =
                        // -200,000; without Alw_To_Mnus this is refused with an error.
                        if ((Tempp < 0) && (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false))
                        {
                            MsgBox.ShowMessage(0, @"مانده صندوق منفی خواهد شد، و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if ((Tempp < 0) && (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == true))
                        {
                            // When negative balances are allowed the user is asked; the method
                            // returns false only when the dialog returns DialogResult.Yes, and
                            // otherwise falls through to true.
                            DialogResult Dlg = MsgBox.ShowMessage(0, @"مانده صندوق منفی خواهد شد، و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (Dlg == DialogResult.Yes)
                                return false;
                        }

                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Any failure, such as unparsable text or an empty result for the fund, is
                // reported and treated as a block.
                return false;
            }
        }

        /// <summary>
        /// Balance check for editing a saved payment; it compares against the stored row in
        /// dt_Old_PA, which must already hold the payment's original fund and amount.
        /// </summary>
        private bool Check_Mnd_Sandog_When_Edit_Pardakht()
        {
            Tempp = 0;

            try
            {
                if (cmbSandog.SelectedValue != null)
                {
                    // When the fund has changed, the full entered amount is tested against the new
                    // fund's balance, as for a new payment.
                    if (!(int.Parse(dt_Old_PA.Rows[0]["ID_tbl_Sandog"].ToString()) == int.Parse(cmbSandog.SelectedValue.ToString())))
                    {
                        if (double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) > 0)
                        {
                            // Khandane Etelaat Mojoodi Sandoog
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(cmbSandog.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                            // Mohasebe Mablagee Ke Dar Sandog Bakie Khvahad Mande
                            Tempp = Convert.ToDouble(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", ""));

                            if ((Tempp < 0) && (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false))
                            {
                                MsgBox.ShowMessage(0, @"با تغییر صندوق انتخاب شده، مقدار موجودی صندوق  فعلی برگه پرداخت، منفی می شود. و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else if ((Tempp < 0) && (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == true))
                            {
                                DialogResult Dlg = MsgBox.ShowMessage(0, @"با تغییر صندوق انتخاب شده، مقدار موجودی صندوق  فعلی برگه پرداخت، منفی می شود. و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (Dlg == DialogResult.Yes)
                                    return false;
                            }
                        }

                    }
                    else//Agar Hamoon Sandoog Ast Ama Mablagee Ke Az On Sandoog Pardakht Shode Taghir Kardeh Ast
                    {
                        // Same fund: the check runs only when the amount differs from the stored
                        // M_Frm_S.
                        if (!(double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) == double.Parse(dt_Old_PA.Rows[0]["M_Frm_S"].ToString())))
                        {
                            // Khandane Etelaat Mojoodi Sandoog
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(dt_Old_PA.Rows[0]["ID_tbl_Sandog"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");

                            // Only an increase is tested; a decrease gives money back to the fund
                            // and returns true without a check.
                            if (double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) > double.Parse(dt_Old_PA.Rows[0]["M_Frm_S"].ToString()))
                            {
                                // Only the increase is charged: balance 100,000, old amount
                                // 300,000, new 450,000 gives Tempp = 100,000 - 150,000 = -50,000.
                                Tempp = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - (double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) - (double.Parse(dt_Old_PA.Rows[0]["M_Frm_S"].ToString())));

                                if ((Tempp < 0) && (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false))
                                {
                                    MsgBox.ShowMessage(0, @"با این عملیات موجودی صندوق، منفی می شود. و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                else if ((Tempp < 0) && (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == true))
                                {
                                    // As in the new-payment check, a DialogResult.Yes reply
                                    // returns false and any other reply continues to true.
                                    DialogResult Dlg = MsgBox.ShowMessage(0, @"با این عملیات موجودی صندوق، منفی می شود و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (Dlg == DialogResult.Yes)
                                        return false;
                                }
                            }
                        }
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Refills the shared Lists_cmbHesab_DGHavale with the numbers of accounts whose State is
        /// N'True'; existing combo cells use this list as their DataSource.
        /// </summary>
        private void Load_cmbHesab_DGBardasht_Az_Hesab()
        {
            try
            {
                // The list is cleared and refilled in place instead of replaced, so cells already
                // bound to it keep the same object.
                Lists_cmbHesab_DGHavale.Clear();
                dtSearch = hesab_class.select(@"select Number_Hesab,ID_tbl_Hesab from tbl_Hesab where State=N'True'");
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    Lists_cmbHesab_DGHavale.Add(dtSearch.Rows[i]["Number_Hesab"].ToString());
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Appends a blank withdrawal row: zero amounts, an empty account combo in column 2, and
        /// the delete image from pictureDel.
        /// </summary>
        private void btnAdd_Bardasht_Az_Hesab_Click(object sender, EventArgs e)
        {
            try
            {
                DGBardasht_Az_Hesab.Rows.Add("", "0", null, "", "","0",
                                                        "","",pictureDel.Image, "0", "0");
                // Rows.Count - 1 is taken as the row just added, whose combo cell is then bound to
                // the account number list.
                int index = DGBardasht_Az_Hesab.Rows.Count;
                DataGridViewComboBoxCell cmb = DGBardasht_Az_Hesab.Rows[index - 1].Cells[2] as DataGridViewComboBoxCell;
                cmb.DataSource = Lists_cmbHesab_DGHavale;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reloads the account list after the bank/branch/account dialog closes, whatever the
        /// dialog result.
        /// </summary>
        private void btnAddHesab1_Click(object sender, EventArgs e)
        {
            new frmBank_Shobe_Hesab("Hesab", 0).ShowDialog();
            Load_cmbHesab_DGBardasht_Az_Hesab();
        }

        /// <summary>
        /// A click on the delete column of a withdrawal row asks for confirmation and removes the
        /// row, deleting its database record first if it was saved.
        /// </summary>
        private void DGBardasht_Az_Hesab_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DGBardasht_Az_Hesab.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                if (DGBardasht_Az_Hesab["clmDel_DGBardasht_Az_Hesab", DGBardasht_Az_Hesab.CurrentRow.Index].Selected)
                {
                    DialogResult Dlg = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // The removal runs only when the confirmation dialog returns DialogResult.No.
                    if (Dlg == DialogResult.No)
                    {
                        // The row is captured before any database work, so the grid removal below
                        // targets the clicked row.
                        DataGridViewRow Datarow = DGBardasht_Az_Hesab.Rows[DGBardasht_Az_Hesab.CurrentRow.Index];
                        if (long.Parse(DGBardasht_Az_Hesab["ID_tbl_PA_H", DGBardasht_Az_Hesab.CurrentRow.Index].Value.ToString()) > 0)//Agar Dar Halate Vierayesh Bashad
                        {
                            // Saved rows are deleted only if no other form has updated this
                            // payment since dt_Old_Update was loaded; otherwise the form closes.
                            if (PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA1) == false)
                            {
                                Close_This_Page_Without_Update = "Close_Without_Update";
                                this.Close();
                                return;
                            }
                            PA_H_class._ID_tbl_PA_H = long.Parse(DGBardasht_Az_Hesab["ID_tbl_PA_H", DGBardasht_Az_Hesab.CurrentRow.Index].Value.ToString());
                            PA_H_class.Delete();
                            // Removes the matching entry from dt_Old_Bardasht_Az_Hesab by grid
                            // index, which relies on saved rows sitting at the same positions in
                            // both.
                            dt_Old_Bardasht_Az_Hesab.Rows.RemoveAt(DGBardasht_Az_Hesab.CurrentRow.Index);

                            PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            PA_class._ID_tbl_PA = ID_tbl_PA1;
                            PA_class.Update_LastUp();

                            //Gereftan Etelaat Barname Baray Estefade Dar Check Last Up
                            dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA", "frmPardakht");//tbl_PA Ya tbl_S
                        }

                        DGBardasht_Az_Hesab.Rows.Remove(Datarow);
                        // Totals are recalculated after removal because the withdrawal amount no
                        // longer counts.
                        Calculate_J_PA();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Numbers the withdrawal rows and shows the amount and fee columns with thousands
        /// separators.
        /// </summary>
        private void DGBardasht_Az_Hesab_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DGBardasht_Az_Hesab.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                if (e.ColumnIndex == DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", e.RowIndex].ColumnIndex
                    || e.ColumnIndex == DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", e.RowIndex].ColumnIndex)
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                    {
                        double Amount = double.Parse(e.Value.ToString());
                        e.Value = Amount.ToString("#,##0");
                    }
            }
            catch (Exception)
            {
                // Any formatting failure, such as non-numeric text, resets both the amount and the
                // fee of that row to "0".
                DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", e.RowIndex].Value = "0";
                DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", e.RowIndex].Value = "0";
            }
        }
    }
}
