/*
 * Manages the withdrawal grid DGBardasht_Az_Hesab on the payment form and the balance checks tied
 * to it. New rows get an account combo fed from Lists_cmbHesab_DGHavale, which
 * Load_cmbHesab_DGBardasht_Az_Hesab fills, so the combo offers accounts only after that load. Each
 * finished edit normalizes the row, resolves the account's code and ID, and calls Calculate_J_PA
 * to refresh the total. Deleting a row that already has a saved ID goes through a last-update
 * check, deletes the record and restamps the payment header before the grid row is removed. The
 * two Check_ methods return false to stop the caller: after an error message when Mnd would drop
 * below zero and Alw_To_Mnus is false, or when the user answers Yes to the warning shown when it
 * is true; they share the form fields dtSearch and Tempp as scratch values.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Windows.Forms;
using DataGridView = System.Windows.Forms.DataGridView;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Diagnostics.Eventing.Reader;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        #region

        #region ----------------------------------- Function For CodeingMain ------------------------------

        /// <summary>
        /// Checks the Sandog balance when a saved payment is edited, using the saved row in
        /// dt_Old_PA as the baseline. If the Sandog changed, the whole amount in T_Mablag_From_S is
        /// taken from the new Sandog's Mnd. If it did not change, only an increase over the saved
        /// M_Frm_S is taken, and a lower or equal amount needs no check. Returns true when no
        /// Sandog is selected, the balance stays at zero or above, or the user answers anything but
        /// Yes to the negative-balance question.
        /// </summary>
        private bool Check_Mnd_Sandog_When_Edit_Pardakht()
        {
            Tempp = 0;
            try
            {
                // With no Sandog chosen there is nothing to compare, so control falls through to
                // return true.
                if (cmbSandog.SelectedValue != null)
                {
                    // اگر صندوقی که از منو کشسویی انتخاب شده است با صندوقی که از قبل انتخاب شده بوده یکسان نیست
                    if (int.Parse(dt_Old_PA.Rows[0]["ID_tbl_Sandog"].ToString()) != int.Parse(cmbSandog.SelectedValue.ToString()))
                    {
                        // A zero amount takes nothing from the new Sandog, so no check is needed;
                        // empty or non-numeric text makes double.Parse throw and ends in the
                        // catch, which returns false.
                        if (double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) > 0)
                        {
                            // Reads the newly chosen Sandog for the current Global_ID_tbl_SalMaly;
                            // its first row supplies Mnd and Alw_To_Mnus, and an empty result
                            // throws into the catch.
                            dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(cmbSandog.SelectedValue.ToString()), Global_ID_tbl_SalMaly, "", "frmPardakht1");

                            // مقدار متغییر زیر باقیمانده صندوق (بعد از کسر مبلغ) را نگه می دارد
                            Tempp = Convert.ToDouble(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", ""));

                            // Example: Mnd 500 and an amount of 800 give Tempp -300, and with
                            // Alw_To_Mnus false the edit is refused outright.
                            if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                MsgBox.ShowMessage(0, "با تغییر صندوق انتخاب شده، مقدار موجودی صندوق  فعلی برگه پرداخت گروهی، منفی می شود. و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف",
                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                // A negative balance is permitted here, so the user decides; a
                                // DialogResult.Yes result stops the edit with false, and any other
                                // result falls through to true, matching
                                // DGBardasht_Az_Hesab_CellClick, where No is the answer that
                                // continues.
                                DialogResult dialogResult = MsgBox.ShowMessage(0, "با تغییر صندوق انتخاب شده، مقدار موجودی صندوق  فعلی برگه پرداخت گروهی، منفی می شود. و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                   MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dialogResult == DialogResult.Yes)
                                    return false;
                            }
                        }
                    }
                    else
                    {
                        // Same Sandog as before: the check runs only when the amount differs from
                        // the saved M_Frm_S.
                        if (double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) != double.Parse(dt_Old_PA.Rows[0]["M_Frm_S"].ToString()))
                        {
                            // The balance is read for the Sandog stored on the saved payment,
                            // which matches the one the combo shows in this branch.
                            dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(dt_Old_PA.Rows[0]["ID_tbl_Sandog"].ToString()), Global_ID_tbl_SalMaly, "", "frmPardakht1");

                            // -------------------- در این بخش چک می شود که آیا کاربر متعاقبا مبلغ پرداختی از طریق صندوق را تغییر داده یانه 
                            // -------------------- اگر تغییر داده باشد مبلغ تغییر یافته را نگه می داریم
                            if (double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) > double.Parse(dt_Old_PA.Rows[0]["M_Frm_S"].ToString()))
                            {
                                // Only the increase is subtracted, treating Mnd as already net of
                                // the saved amount. Example: Mnd 1,000, saved 400 and new 1,500
                                // give 1,000 - 1,100 = -100, which is negative.
                                Tempp = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - (double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) - double.Parse(dt_Old_PA.Rows[0]["M_Frm_S"].ToString()));

                                if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    MsgBox.ShowMessage(0, "با این عملیات موجودی صندوق، منفی می شود. و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف",
                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                else if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    // As above, Yes blocks the edit and any other answer lets it
                                    // through.
                                    DialogResult dialogResult = MsgBox.ShowMessage(0, "با این عملیات موجودی صندوق، منفی می شود و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف",
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                     MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (dialogResult == DialogResult.Yes)
                                        return false;
                                }
                            }
                        }
                    }
                }

                // Reached when no branch refused: no Sandog, a zero amount, an unchanged or lower
                // amount, a non-negative result, or an answer other than Yes.
                return true;
            }
            catch (Exception ex)
            {
                // Parse failures and empty tables all land here and count as a failed check.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Refills the shared list of account numbers that the combo cells in DGBardasht_Az_Hesab
        /// use as their DataSource. Only the Number_Hesab text is kept;
        /// DGBardasht_Az_Hesab_CellEndEdit looks up the ID again by that number.
        /// </summary>
        private void Load_cmbHesab_DGBardasht_Az_Hesab()
        {
            try
            {
                // The list is cleared rather than replaced, so combo cells already bound to this
                // same list object keep referring to it.
                Lists_cmbHesab_DGHavale.Clear();
                // Only rows with State = N'True' are listed; other accounts never reach the combo.
                dtSearch = hesab_class.select(("select Number_Hesab,ID_tbl_Hesab from tbl_Hesab where State=N'True'"));
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    Lists_cmbHesab_DGHavale.Add(dtSearch.Rows[i]["Number_Hesab"].ToString());
                }
            }
            catch (Exception ex)
            {
                // On failure the list is left cleared or partly filled.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region ----------------------------------- Event Buttom -----------------------------------

        /// <summary>
        /// Appends an empty withdrawal row with eleven cells in column order: '0' in columns 1, 5,
        /// 9 and 10, null for the account combo in column 2, and the pictureDel image as the delete
        /// button. The new row is not saved yet, and the delete handler touches the database only
        /// when ID_tbl_PA_H1 is above zero.
        /// </summary>
        private void btnAdd_Bardasht_Az_Hesab_Click(object sender, EventArgs e)
        {
            try
            {
                ((DataGridView)DGBardasht_Az_Hesab).Rows.Add((""), ("0"), (null), (""), (""), ("0"), (""), (""), pictureDel.Image, ("0"), ("0"));
                // The new row is the last one, so Count - 1 addresses it; its combo cell is bound
                // on its own to the shared account list.
                int n = ((DataGridView)DGBardasht_Az_Hesab).Rows.Count;
                DataGridViewComboBoxCell cell_cmbHesab_DGBardasht_Az_Hesab = ((DataGridView)DGBardasht_Az_Hesab).Rows[n - 1].Cells[2] as DataGridViewComboBoxCell;
                cell_cmbHesab_DGBardasht_Az_Hesab.DataSource = Lists_cmbHesab_DGHavale;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the account editor modally and reloads the account list after it closes, so
        /// accounts added there appear in the list the combo cells use.
        /// </summary>
        private void btnAddHesab1_Click(object sender, EventArgs e)
        {
            EvlaLix.Etelaate_Paye.frmBank_Shobe_Hesab frmBank_Shobe_Hesab1 = new EvlaLix.Etelaate_Paye.frmBank_Shobe_Hesab("Hesab", 0);
            frmBank_Shobe_Hesab1.ShowDialog();
            Load_cmbHesab_DGBardasht_Az_Hesab();
        }

        #endregion

        #region ----------------------------------- Event DataGridView -----------------------------------

        /// <summary>
        /// Deletes a row when the click lands on the delete column. An unsaved row is only removed
        /// from the grid. A saved row, with ID_tbl_PA_H1 above zero, is first deleted in the
        /// database under a last-update check. In both cases the total is recalculated afterwards.
        /// </summary>
        private void DGBardasht_Az_Hesab_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (((DataGridView)DGBardasht_Az_Hesab).Rows.Count > 0 && e.RowIndex >= 0)
                {
                    // The test uses CurrentRow rather than e.RowIndex, together with the selected
                    // state of the delete cell, so a click on any other column does nothing.
                    if (((DataGridView)DGBardasht_Az_Hesab)["clmDel_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Selected == true)
                    {
                        DialogResult dialogResult = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question
                                             , MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // As elsewhere in this form, DialogResult.No is the answer that carries
                        // out the action.
                        if (dialogResult == DialogResult.No)
                        {
                            // The row object is captured before any database work so that this
                            // same row is removed afterwards.
                            DataGridViewRow selectedRow = ((DataGridView)DGBardasht_Az_Hesab).Rows[((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index];

                            // در صورتیکه ردیف حذف شونده قبلا در جدول پرداخت عادی ذخیره شده حتما بایستی تغییر ردیف آن چک شود که آیا کاربر دیگری به این ردیف دسترسی دارد 
                            // در صورتیکه دسترسی نداشته باشد می تواند عملیات موردنظر خود را اجام دهد در غیر اینصورت بایستی جدول اصلی  بروز رسانی شود
                            // چون قبلا این برگه پرداخت در جدول ذخیره شده است مقدار آی دی رکورد بایستی بیشتر از صفر باشد
                            if (long.Parse(((DataGridView)DGBardasht_Az_Hesab)["ID_tbl_PA_H1", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString()) > 0)
                            {
                                // If Chek_AllReady_Updated returns false against the stamp held in
                                // dt_Old_Update, the form closes with
                                // Close_This_Page_Without_Update set and nothing is deleted.
                                if (!PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA11))
                                {
                                    Close_This_Page_Without_Update = "Close_Without_Update";
                                    Close();
                                    return;
                                }

                                // حذف ردیف در جدول اصلی پرداخت
                                PA_H_class._ID_tbl_PA_H1 = long.Parse(((DataGridView)DGBardasht_Az_Hesab)["ID_tbl_PA_H1", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString());
                                // The record is deleted before the header stamp changes; an
                                // exception here jumps to the catch and the grid row stays.
                                PA_H_class.Delete();

                                // Stamps the header with the date from
                                // tarikh_shamsi.miladi_to_shamsi and a 24-hour HH:mm:ss time of
                                // this change.
                                PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                PA_class._ID_tbl_PA1 = ID_tbl_PA11;
                                PA_class.Update_LastUp();

                                // dt_Old_Update is re-read right after the form's own update, so
                                // the next Chek_AllReady_Updated call compares against this new
                                // stamp rather than the older one.
                                dt_Old_Update = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA11, Global_ID_tbl_SalMaly, "tbl_PA1", "frmPardakht1");
                            }

                            ((DataGridView)DGBardasht_Az_Hesab).Rows.Remove(selectedRow);

                            Calculate_J_PA();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes the 1-based row number into cell 0 and shows the amount and fee columns with
        /// group separators and no decimals, e.g. 1234.4 shown as 1,234. For those columns only
        /// e.Value, the displayed text, changes; the cell values stay as entered.
        /// </summary>
        private void DGBardasht_Az_Hesab_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            // If the text cannot be parsed, the catch resets both the amount and the fee cell of
            // that row to '0', not only the one that failed.
            try
            {
                ((DataGridView)DGBardasht_Az_Hesab).Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                if (e.ColumnIndex == ((DataGridView)DGBardasht_Az_Hesab)["Mablag_PA_H_DGBardasht_Az_Hesab", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == ((DataGridView)DGBardasht_Az_Hesab)["Karmozd_PA_H_DGBardasht_Az_Hesab", e.RowIndex].ColumnIndex)
                {
                    // اگر کاربر مبلغ های مورد نظر را به غیر عدد وارد کرده باشد این مقادیر قابل تبدیل به دابل نبوده
                    // و باعث بروز خطا می شود به همین این مقدار حسابداری کردن و جمع زدن بایستی بصورت زیر حساب شود       
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");

                }
            }
            catch (Exception)
            {
                ((DataGridView)DGBardasht_Az_Hesab)["Mablag_PA_H_DGBardasht_Az_Hesab", e.RowIndex].Value = "0";
                ((DataGridView)DGBardasht_Az_Hesab)["Karmozd_PA_H_DGBardasht_Az_Hesab", e.RowIndex].Value = "0";
            }
        }

        /// <summary>
        /// Runs after a cell edit. Empty text cells become '' and an empty amount or fee becomes
        /// '0'. Both numbers are then test-parsed, the chosen account number is resolved to its
        /// code and ID, and the total is recalculated. Every step works on CurrentRow rather than
        /// e.RowIndex.
        /// </summary>
        private void DGBardasht_Az_Hesab_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // به این دلیل که ممکن است خطایی بوجود بیاید کل کد نوشته شده در try گرفته شده است
            // در مورد خود خطا نیز در عملیات کچ خود اعلام می کنیم
            try
            {
                if (((DataGridView)DGBardasht_Az_Hesab)["DC_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value == null || ((DataGridView)DGBardasht_Az_Hesab)["DC_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString().Trim() == "")
                    ((DataGridView)DGBardasht_Az_Hesab)["DC_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value = "";

                if (((DataGridView)DGBardasht_Az_Hesab)["Karmozd_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value == null || ((DataGridView)DGBardasht_Az_Hesab)["Karmozd_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString().Trim() == "")
                    ((DataGridView)DGBardasht_Az_Hesab)["Karmozd_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value = "0";

                if (((DataGridView)DGBardasht_Az_Hesab)["DBank_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value == null || ((DataGridView)DGBardasht_Az_Hesab)["DBank_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString().Trim() == "")
                    ((DataGridView)DGBardasht_Az_Hesab)["DBank_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value = "";

                if (((DataGridView)DGBardasht_Az_Hesab)["PA_NH_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value == null || ((DataGridView)DGBardasht_Az_Hesab)["PA_NH_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString().Trim() == "")
                    ((DataGridView)DGBardasht_Az_Hesab)["PA_NH_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value = "";

                // The amount gets a '0' default here, so the parse below never sees an empty
                // value.
                if (((DataGridView)DGBardasht_Az_Hesab)["Mablag_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value == null || ((DataGridView)DGBardasht_Az_Hesab)["Mablag_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString().Trim() == "")
                    ((DataGridView)DGBardasht_Az_Hesab)["Mablag_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value = "0";

                // هدف ما در زیر این است که در صورت وارد شدن محتوی غیر عدد در این خانه که غیر ممکن است آن را به دابل تبدیل نمائیم به محتوای قبلی تغییر یابد
                if (((DataGridView)DGBardasht_Az_Hesab)["Mablag_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value != null && ((DataGridView)DGBardasht_Az_Hesab)["Mablag_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString().Trim() != string.Empty)
                {
                    // The marker is set before parsing so the catch can tell that this parse
                    // threw. The parsed value is only a validity test, and the cell keeps its
                    // text. Commas are stripped first, so '1,500' passes.
                    Error_From_Mablagh = "Converting_Mablagh";
                    Error_From_Mablagh = double.Parse(((DataGridView)DGBardasht_Az_Hesab)["Mablag_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString().Replace(",", "").Trim()).ToString();
                }
                else ((DataGridView)DGBardasht_Az_Hesab)["Mablag_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value = "0";
                // Past this line an exception no longer reports the amount.
                Error_From_Mablagh = "Converted_Mablagh";

                if (((DataGridView)DGBardasht_Az_Hesab)["Karmozd_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value != null && ((DataGridView)DGBardasht_Az_Hesab)["Karmozd_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString().Trim() != string.Empty)
                {
                    // Same marker scheme for the fee; because the amount marker now reads
                    // Converted_Mablagh, a failure here reaches the fee branch of the catch.
                    Error_From_Karmozd = "Converting_Karmozd";
                    Error_From_Karmozd = double.Parse(((DataGridView)DGBardasht_Az_Hesab)["Karmozd_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString().Replace(",", "").Trim()).ToString();
                }
                else ((DataGridView)DGBardasht_Az_Hesab)["Karmozd_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value = "0";
                Error_From_Karmozd = "Converted_Karmozd";

                // Looks up the chosen Number_Hesab, with single quotes doubled so the value stays
                // inside the SQL string literal. If no account row matches, Rows[0] throws and the
                // generic error message is shown.
                if (((DataGridView)DGBardasht_Az_Hesab)["cmbHesab_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value != null)
                {
                    if (((DataGridView)DGBardasht_Az_Hesab)["cmbHesab_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString() != string.Empty)
                    {
                        dtSearch = hesab_class.select(
                        @"select * from tbl_Hesab 
                                                        where Number_Hesab=N'" + ((DataGridView)DGBardasht_Az_Hesab)["cmbHesab_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value.ToString().Replace("'", "''") + "'"
                        );

                        ((DataGridView)DGBardasht_Az_Hesab)["CodeHesab_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                        ((DataGridView)DGBardasht_Az_Hesab)["ID_tbl_Hesab_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Hesab"].ToString();
                    }
                }

                // Totals are refreshed only when every step above succeeded.
                Calculate_J_PA();
            }
            catch (Exception ex)
            {
                // The amount marker is checked first, and whichever field failed is reset to '0'.
                if (Error_From_Mablagh == "Converting_Mablagh")
                {
                    MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت مبلغ برداشت از حساب نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    ((DataGridView)DGBardasht_Az_Hesab)["Mablag_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value = "0";
                }
                else if (Error_From_Karmozd == "Converting_Karmozd")
                {
                    MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت کارمزد برداشت از حساب نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                       MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    ((DataGridView)DGBardasht_Az_Hesab)["Karmozd_PA_H_DGBardasht_Az_Hesab", ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index].Value = "0";
                }
                else
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }

        }

        /// <summary>
        /// On Enter, moves focus to the next visible column and adds rows at the end of the grid
        /// when needed.
        /// </summary>
        private void DGBardasht_Az_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            // پیاده سازی فشار دادن کلید اینتر در خانه های وارد شدن محتویات
            if (e.KeyData == Keys.Enter)
            {
                int col = ((DataGridView)DGBardasht_Az_Hesab).CurrentCell.ColumnIndex;
                int row = ((DataGridView)DGBardasht_Az_Hesab).CurrentCell.RowIndex;

                // On the last column a new row is always appended at the end, even from a middle
                // row, and focus goes to column 0 of the next row.
                if (col == ((DataGridView)DGBardasht_Az_Hesab).Columns.Count - 1)
                {
                    btnAdd_Bardasht_Az_Hesab_Click(null, null);
                    ((DataGridView)DGBardasht_Az_Hesab).CurrentCell = ((DataGridView)DGBardasht_Az_Hesab)[0, row + 1];
                }
                else
                {
                    bool isOk = false;
                    // Scans right for the first visible column after the current one.
                    for (int i = col; i < ((DataGridView)DGBardasht_Az_Hesab).Columns.Count - 1; i++)
                    {
                        if (((DataGridView)DGBardasht_Az_Hesab).Columns[i + 1].Visible)
                        {
                            isOk = true;
                            // The target row is one above the row read at the start, but never
                            // below 0. For example, from row 3 column 2 with column 3 visible,
                            // focus goes to row 2 column 3.
                            if (!(row - 1 < 0))
                                row--;
                            ((DataGridView)DGBardasht_Az_Hesab).CurrentCell = ((DataGridView)DGBardasht_Az_Hesab)[i + 1, row];
                            break;
                        }
                    }
                    // With no visible column to the right, a row is appended if this is the last
                    // row, and focus then goes to column 0 of whatever CurrentRow is after that.
                    if (!isOk)
                    {
                        if (((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index == ((DataGridView)DGBardasht_Az_Hesab).Rows.Count - 1)
                            btnAdd_Bardasht_Az_Hesab_Click(null, null);
                        ((DataGridView)DGBardasht_Az_Hesab).CurrentCell = ((DataGridView)DGBardasht_Az_Hesab)[0, ((DataGridView)DGBardasht_Az_Hesab).CurrentRow.Index];
                    }
                }
            }
        }

        #endregion

        // درصورت تغییر مقدار و کارمزد چک میکند که مقدار موجودی حساب منفی نشود
        #region ----------------------------------- TextChanged -----------------------------------

        private void T_J_PA_H_TextChanged(object sender, EventArgs e)
        {
            // Reformats the total box with group separators and no decimals, e.g. 1234567 becomes
            // 1,234,567, and sets an emptied box to '0'. The caret is moved to the end because
            // assigning Text would otherwise leave it at the start.
            try
            {
                if (T_J_PA_H.Text != string.Empty)
                {
                    string chang_check = T_J_PA_H.Text.Replace(",", "").Trim();
                    T_J_PA_H.Text = string.Format("{0:N0}", double.Parse(chang_check.Replace(",", "")));
                    T_J_PA_H.Select(T_J_PA_H.TextLength, 0);
                }
                else
                    T_J_PA_H.Text = "0";
            }
            catch (Exception ex)
            {
                // Non-numeric text is reported here and left as typed.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Checks before saving that the grid's withdrawals do not take any account's Mnd below
        /// zero. Amounts are first totalled per distinct ID_tbl_Hesab, so several rows on one
        /// account are checked as one sum. Only the amount column is summed, not the fee. Returns
        /// true for an empty grid or when every account passes.
        /// </summary>
        private bool Check_Mnd_And_Type_Mnd_Hesab_Bardasht_Az_Hesab_When_Sabt()
        {
            int i = 0;
            int j = 0;
            int n = 0;
            string[,] list_ID_Hesab_DGBardasht_Az_Hesab;
            int ID_Hesab = 0;
            Tempp = 0;
            DataTable dt = new DataTable();

            try
            {
                if (!(((DataGridView)DGBardasht_Az_Hesab).Rows.Count > 0))
                    return true;

                // Each slot holds an account ID and its total as text. The array is sized to the
                // row count, the largest possible number of distinct accounts, and '' marks an
                // unused slot.
                list_ID_Hesab_DGBardasht_Az_Hesab = new string[((DataGridView)DGBardasht_Az_Hesab).Rows.Count, 2];

                for (i = 0; i < ((DataGridView)DGBardasht_Az_Hesab).Rows.Count; i++)
                {
                    list_ID_Hesab_DGBardasht_Az_Hesab[i, 0] = "";
                    list_ID_Hesab_DGBardasht_Az_Hesab[i, 1] = "";
                }

                for (i = 0; i < ((DataGridView)DGBardasht_Az_Hesab).Rows.Count; i++)
                {
                    Tempp = 0;
                    // An empty or null value in ID_tbl_Hesab_DGBardasht_Az_Hesab makes this line
                    // throw, and the whole check fails in the catch.
                    ID_Hesab = int.Parse(((DataGridView)DGBardasht_Az_Hesab)["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());

                    // The sum starts at row i, so at an account's first row it covers every row of
                    // that account; later rows give partial sums that the exists check discards.
                    // Example: accounts A, B, A with 100, 200 and 50 store A = 150 and B = 200,
                    // and the third row's 50 is dropped.
                    for (j = i; j < ((DataGridView)DGBardasht_Az_Hesab).Rows.Count; j++)
                    {
                        if (ID_Hesab == int.Parse(((DataGridView)DGBardasht_Az_Hesab)["ID_tbl_Hesab_DGBardasht_Az_Hesab", j].Value.ToString()))
                        {
                            Tempp += double.Parse(((DataGridView)DGBardasht_Az_Hesab)["Mablag_PA_H_DGBardasht_Az_Hesab", j].Value.ToString().Trim().Replace(",", ""));
                        }

                    }

                    bool exists = false;
                    for (int o = 0; o < ((DataGridView)DGBardasht_Az_Hesab).Rows.Count; o++)
                    {
                        if (list_ID_Hesab_DGBardasht_Az_Hesab[o, 0] != "")
                            if (int.Parse(list_ID_Hesab_DGBardasht_Az_Hesab[o, 0]) == ID_Hesab)
                                exists = true;
                    }

                    // n counts distinct accounts and is also the next free slot.
                    if (!exists)
                    {
                        list_ID_Hesab_DGBardasht_Az_Hesab[n, 0] = ID_Hesab.ToString();
                        list_ID_Hesab_DGBardasht_Az_Hesab[n++, 1] = Tempp.ToString();
                    }
                }

                // Filled slots come first, so the scan meets '' entries only after all the
                // accounts.
                for (i = 0; i < ((DataGridView)DGBardasht_Az_Hesab).Rows.Count; i++)
                {
                    if (list_ID_Hesab_DGBardasht_Az_Hesab[i, 0] != "")
                    {
                        // Reads the account's Mnd and Alw_To_Mnus for the current
                        // Global_ID_tbl_SalMaly.
                        dt = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(list_ID_Hesab_DGBardasht_Az_Hesab[i, 0]), Global_ID_tbl_SalMaly, "", "tbl_Hesab_Class");

                        // Example: Mnd 1,000 and a total of 1,200 give Tempp -200.
                        Tempp = double.Parse(dt.Rows[0]["Mnd"].ToString()) - double.Parse(list_ID_Hesab_DGBardasht_Az_Hesab[i, 1]);

                        // The first failing account ends the check, and later accounts are not
                        // examined.
                        if (Tempp < 0 && !Convert.ToBoolean(dt.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dt.Rows[0]["Number_Hesab"].ToString() + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف"
                                , MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if (Tempp < 0 && Convert.ToBoolean(dt.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            // As in the Sandog check, a Yes result stops the save and any other
                            // answer moves on to the next account.
                            DialogResult dialogResult = MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dt.Rows[0]["Number_Hesab"].ToString() + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف",
                             MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                             MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (dialogResult == DialogResult.Yes)
                                return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Any exception counts as a failed check.
                return false;
            }
        }

        #endregion

        #endregion

    }
}
