/*
 * Drives the sales-invoice list grid on Factor_Forosh_List: it formats grid cells, opens invoices
 * for new entry or editing, keeps the invoice count and amount labels in step, and checks balances
 * before a cheque may be deleted. The handlers share the form-level fields dtSearch, Temp and str
 * as scratch storage, so each query overwrites what the previous handler left there. An edit runs
 * in a fixed order: a permission check, a check that the invoice id still exists in the current
 * fiscal year, a modeless form open, and then a re-read of the invoice. The re-read amount adjusts
 * the totals label and refreshes the grid row. All handlers except the two new-invoice buttons
 * catch exceptions and show the message in a right-aligned box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Maly_Class;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class Factor_Forosh_List : Form
    {
        #region "متد ها"
        /// <summary>
        /// Decides whether the cheque at Index_Row may be removed. It reads the cheque's status
        /// rows in dt_Old_V_ch[Index_Row] and, for the last status only, compares the Mnd of the
        /// bank account or cash box the cheque went to against the cheque amount. It returns true
        /// when deletion may go on. It returns false when the target cannot go negative, when the
        /// prompt's answer comes back as Yes, or on any exception.
        /// </summary>
        private bool Check_Mnd_Bank_Sandog_Befor_Deleting_IN_Cheks(int Index_Row)
        {
            try
            {
                // Counting starts at 1, so the first status row is never tested. Together with the
                // Count - 1 == a tests below, only the last row is examined. A table with one row
                // or none skips the loop and returns true.
                for (int a = 1; a < dt_Old_V_ch[Index_Row].Rows.Count; a++)
                {
                    // When the last status is rdoPas_Shode, the cheque sits in a bank account,
                    // whose code is looked up through Proc_tbl_Hesab for the current fiscal year.
                    if ((dt_Old_V_ch[Index_Row].Rows[a]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Shode" && dt_Old_V_ch[Index_Row].Rows.Count - 1 == a))
                    {
                        // Single quotes are doubled so that a code containing one stays inside the
                        // N'...' literal.
                        string condition = "where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dt_Old_V_ch[Index_Row].Rows[a]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'";
                        // dtSearch.Rows[0] is read below with no row-count check, so a code with
                        // no matching account throws and the catch returns false.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, condition, "Factor_Forosh_List");
                        // The amount subtracted comes from row Index_Row of dt_Old_Chek.
                        // Example: Mnd 500, cheque 800 gives -300, which blocks the
                        // deletion when Alw_To_Mnus is false.
                        if ((double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_Chek.Rows[Index_Row]["Mablagh_Chek"].ToString()) < 0 && !(Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف چک در برگه دریافت مربوط به فاکتور فروش، وجود ندارد زیرا چک در وضعیت پاس شده به یک حساب بانکی می باشد، و با این کار موجودی حساب بانکی منفی می شود. و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // A negative result with Alw_To_Mnus true prompts the user instead of
                        // blocking. A result of zero or above skips both branches, so Mnd 800 with
                        // a cheque of 800 passes.
                        if ((double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_Chek.Rows[Index_Row]["Mablagh_Chek"].ToString()) < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString())))
                        {
                            DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "با حذف چک  در برگه دریافت مربوط به فاکتور فروش، که در وضعیت پاس شده می باشد، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // Only a Yes result returns false here; any other answer lets the loop
                            // finish and reach return true.
                            if (Result == DialogResult.Yes) return false;
                        }
                    }
                    // Same test when the last status is rdoNagdi, but the cash box is looked up
                    // through Proc_tbl_Sandog by its Sandog code column.
                    if ((dt_Old_V_ch[Index_Row].Rows[a]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi" && dt_Old_V_ch[Index_Row].Rows.Count - 1 == a))
                    {
                        string condition = "where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dt_Old_V_ch[Index_Row].Rows[a]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'";
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, condition, "Factor_Forosh_List");
                        // Example: Mnd 200 and a cheque of 350 give -150, which blocks deletion
                        // when Alw_To_Mnus is false. Mnd 350 gives 0 and passes.
                        if ((double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_Chek.Rows[Index_Row]["Mablagh_Chek"].ToString()) < 0 && !(Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف چک در برگه دریافت مربوط به فاکتور فروش، وجود ندارد زیرا چک در وضعیت نقدی به یک صندوق می باشد، و با این کار موجودی صندوق منفی می شود. و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if ((double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_Chek.Rows[Index_Row]["Mablagh_Chek"].ToString()) < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString())))
                        {
                            DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "با حذف چک در برگه دریافت مربوط به فاکتور فروش، که در وضعیت نقدی می باشد، موجودی صندوق منفی می شود، و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (Result == DialogResult.Yes) return false;
                        }
                    }
                }
                // Reached when the last status is neither of the two handled values, or when
                // neither balance test fired.
                return true;
            }
            catch (Exception ex)
            {
                // This also catches parse failures of Mnd, Mablagh_Chek or Alw_To_Mnus, and an
                // empty lookup result; each of these makes the method return false.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion
        #region "رويداد ها"

        /// <summary>
        /// Runs for each cell as the grid paints it. It changes only the displayed text, never the
        /// bound value.
        /// </summary>
        private void dgForosh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Writes the 1-based row number into column 0 on every formatting pass, so the
                // numbering follows the rows' current display positions instead of being stored
                // data.
                dgForosh.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                // Each column index is taken from the named cell in the same row, so the tests do
                // not depend on fixed column positions.
                if (e.ColumnIndex == dgForosh["J_F", e.RowIndex].ColumnIndex || e.ColumnIndex == dgForosh["BG_F", e.RowIndex].ColumnIndex)
                {
                    // Whole-number display with group separators: 1234567.6 shows as "1,234,568".
                    // Null or empty values are left as they are.
                    if ((e.Value != null && e.Value.ToString() != string.Empty)) e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
                if (e.ColumnIndex == dgForosh["Mbg_Arz_dgForosh", e.RowIndex].ColumnIndex)
                {
                    // Up to five decimals with trailing zeros dropped: 1234.5 shows as "1,234.5",
                    // and 0.000001 rounds to "0".
                    if ((e.Value != null && e.Value.ToString() != string.Empty)) e.Value = double.Parse(e.Value.ToString()).ToString("#,##0.#####");
                }
            }
            catch (Exception ex)
            {
                // Text in these columns that is not a number makes double.Parse throw, and this
                // box is shown from inside the painting pass.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Opens the double-clicked invoice for editing in whichever invoice form the user's
        /// subsystem grants. Unlike the edit buttons, it does not refresh the totals or the grid
        /// row afterwards.
        /// </summary>
        private void dgForosh_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored, as is an empty grid.
            if (dgForosh.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                if (dgForosh.Rows.Count > 0)
                {
                    // A null row from GetUserPermission means the user lacks the edit permission.
                    DataRow drAccess = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Edit");
                    if (drAccess == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The id is taken from CurrentRow. The query confirms that the invoice still
                    // exists in the current fiscal year, since another form may have deleted it.
                    dtSearch = da_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The Pro subsystem wins when both are granted. If neither chkForoshPro nor
                    // chkForoshSade is granted, nothing opens and no message is shown.
                    drAccess = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkForoshPro");
                    if (drAccess != null)
                    {
                        frmFactor_Forosh_Pro Frm = new frmFactor_Forosh_Pro(long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()));
                        // The owner is the main form, not this list, so the invoice form stays
                        // tied to the main window.
                        Frm.Owner = Open_Forms.main_frm;
                        Frm.Show();
                    }
                    else
                    {
                        drAccess = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkForoshSade");
                        if (drAccess != null)
                        {
                            frmFactor_Forosh Frm = new frmFactor_Forosh(long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()));
                            Frm.Owner = Open_Forms.main_frm;
                            Frm.Show();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Opens an empty simple invoice form (id 0), then rebinds the grid and recomputes the
        /// totals from the database.
        /// </summary>
        private void btnNew_Forosh_Click(object sender, EventArgs e)
        {
            frmFactor_Forosh Frm = new frmFactor_Forosh(0);
            Frm.Owner = Open_Forms.main_frm;
            // Show is modeless and returns at once, so the count and sum below are read before
            // anything is saved in the new form.
            Frm.Show();
            CheckButton_Enabled_Tab_Forosh();
            // Rebinding to dtFactor_Forosh swaps out any filtered view that the grid was showing.
            dgForosh.DataSource = dtFactor_Forosh;
            // Counts the invoices whose Spnd_F is 'False' in the current fiscal year and sums
            // their J_F. iif turns the null sum of an empty set into 0.
            dtSearch = Forosh_class.select("select count(ID_tbl_FF) as Count_Factor,iif(sum(J_F) is null ,0,sum(J_F)) as jam from tbl_FF\r\n" +
                                                    "                                                    where Spnd_F='False'\r\n" +
                                                    "                                                    AND tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
            lblTotal_Forosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            // The search-result count is reset because the grid now shows the full list again.
            lblTotal_Search_Forosh.Text = "0";
            lblMablagh_Forosh.Text = dtSearch.Rows[0]["jam"].ToString();
        }
        /// <summary>
        /// Opens the selected invoice in the simple form. It then re-reads that invoice and patches
        /// the totals label and the current grid row, without reloading the whole list.
        /// </summary>
        private void btnEdit_Forosh_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgForosh.Rows.Count > 0)
                {
                    DataRow drAccess = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Edit");
                    if (drAccess == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = da_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    frmFactor_Forosh Frm = new frmFactor_Forosh(long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()));
                    Frm.Owner = Open_Forms.main_frm;
                    Frm.Show();
                    // Temp keeps the grid's J_F from before the re-read. Commas are removed so
                    // that a value carrying group separators still parses.
                    Temp = double.Parse(dgForosh["J_F", dgForosh.CurrentRow.Index].Value.ToString().Trim().Replace(",", string.Empty));
                    // Builds the filter text, for example "@AND(ID_tbl_FF=42)@", that the List_F
                    // action of Proc_tbl_FF receives.
                    str = "@AND(ID_tbl_FF=" + long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()).ToString() + ")@";
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_F", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, str, "frmFactor_Forosh");
                    // If the re-read finds no invoice, the labels and the grid row stay as they
                    // were.
                    if (!(dtSearch.Rows.Count > 0)) return;
                    lblTotal_Search_Forosh.Text = "0";
                    // When the invoice's Spnd_F is true, it no longer belongs in the 'False'-only
                    // totals, so the counts are recomputed and the grid is rebound rather than
                    // patched.
                    if ((bool)dtSearch.Rows[0]["Spnd_F"])
                    {
                        // Counted within the current fiscal year, as in btnNew_Forosh_Click.
                        dtSearch = Forosh_class.select("select count(ID_tbl_FF) as Count_Factor,iif(sum(J_F) is null ,0,sum(J_F)) as jam from tbl_FF where (Spnd_F='False') AND tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        lblTotal_Forosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                        lblTotal_Search_Forosh.Text = "0";
                        lblMablagh_Forosh.Text = dtSearch.Rows[0]["jam"].ToString();
                        CheckButton_Enabled_Tab_Forosh();
                        dgForosh.DataSource = dtFactor_Forosh;
                        return;
                    }

                    // Adjusts the amount label by the change in J_F. For example, with a total of
                    // 5000, an old value of 1000 and a new value of 700, the label becomes 4700;
                    // an old 700 and a new 1000 give 5300. Equal values leave it unchanged.
                    if (Temp > double.Parse(dtSearch.Rows[0]["J_F"].ToString()))
                        lblMablagh_Forosh.Text = (double.Parse(lblMablagh_Forosh.Text.Trim().Replace(",", string.Empty)) - (Temp - double.Parse(dtSearch.Rows[0]["J_F"].ToString()))).ToString();
                    else if (Temp < double.Parse(dtSearch.Rows[0]["J_F"].ToString()))
                        lblMablagh_Forosh.Text = (double.Parse(lblMablagh_Forosh.Text.Trim().Replace(",", string.Empty)) + (double.Parse(dtSearch.Rows[0]["J_F"].ToString()) - Temp)).ToString();

                    // Copies each re-read column into the current row so that the grid matches the
                    // database without a full reload.
                    dgForosh["N_F", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["N_F"].ToString();
                    dgForosh["Name_TarafHesab_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dgForosh["ID_tbl_TarafHesab_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    dgForosh["Dt_F", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_F"].ToString();
                    dgForosh["J_F", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["J_F"].ToString();
                    dgForosh["BG_F", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["BG_F"].ToString();
                    dgForosh["ID_tbl_S1_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                    dgForosh["ID_tbl_G1_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_G1"].ToString();
                    dgForosh["ID_tbl_DA_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_DA"].ToString();
                    dgForosh["ID_tbl_Ers", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Ers"].ToString();
                    dgForosh["Dc_F", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dc_F"].ToString();
                    dgForosh["Username_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                    dgForosh["IS_PR_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same flow as btnNew_Forosh_Click, but opens an empty frmFactor_Forosh_Pro. The totals
        /// are again read right after the modeless Show.
        /// </summary>
        private void btnNew_Forosh_Pro_Click(object sender, EventArgs e)
        {
            frmFactor_Forosh_Pro Frm = new frmFactor_Forosh_Pro(0);
            Frm.Owner = Open_Forms.main_frm;
            Frm.Show();
            CheckButton_Enabled_Tab_Forosh();
            dgForosh.DataSource = dtFactor_Forosh;
            dtSearch = Forosh_class.select("select count(ID_tbl_FF) as Count_Factor,iif(sum(J_F) is null ,0,sum(J_F)) as jam from tbl_FF\r\n" +
                                                    "                                                    where Spnd_F='False'\r\n" +
                                                    "                                                    AND tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
            lblTotal_Forosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            lblTotal_Search_Forosh.Text = "0";
            lblMablagh_Forosh.Text = dtSearch.Rows[0]["jam"].ToString();
        }
        /// <summary>
        /// Mirrors btnEdit_Forosh_Click step for step, but opens frmFactor_Forosh_Pro. Its re-read
        /// passes "frmFactor_Forosh" as the last argument, as the simple version does.
        /// </summary>
        private void btnEdit_Forosh_Pro_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgForosh.Rows.Count > 0)
                {
                    DataRow drAccess = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Edit");
                    if (drAccess == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = da_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    frmFactor_Forosh_Pro Frm = new frmFactor_Forosh_Pro(long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()));
                    Frm.Owner = Open_Forms.main_frm;
                    Frm.Show();
                    Temp = double.Parse(dgForosh["J_F", dgForosh.CurrentRow.Index].Value.ToString().Trim().Replace(",", string.Empty));
                    str = "@AND(ID_tbl_FF=" + long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()).ToString() + ")@";
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_F", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, str, "frmFactor_Forosh");
                    // When no invoice comes back, the handler leaves the labels and row untouched.
                    if (!(dtSearch.Rows.Count > 0)) return;
                    lblTotal_Search_Forosh.Text = "0";
                    // A Spnd_F invoice triggers a full recount and rebind, as in the simple edit
                    // handler.
                    if ((bool)dtSearch.Rows[0]["Spnd_F"])
                    {
                        dtSearch = Forosh_class.select("select count(ID_tbl_FF) as Count_Factor,iif(sum(J_F) is null ,0,sum(J_F)) as jam from tbl_FF where (Spnd_F='False') AND tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        lblTotal_Forosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                        lblTotal_Search_Forosh.Text = "0";
                        lblMablagh_Forosh.Text = dtSearch.Rows[0]["jam"].ToString();
                        CheckButton_Enabled_Tab_Forosh();
                        dgForosh.DataSource = dtFactor_Forosh;
                        return;
                    }

                    // Same difference-based adjustment: the label drops by Temp minus the new J_F
                    // when the amount fell, and rises by the new J_F minus Temp when it grew.
                    if (Temp > double.Parse(dtSearch.Rows[0]["J_F"].ToString()))
                        lblMablagh_Forosh.Text = (double.Parse(lblMablagh_Forosh.Text.Trim().Replace(",", string.Empty)) - (Temp - double.Parse(dtSearch.Rows[0]["J_F"].ToString()))).ToString();
                    else if (Temp < double.Parse(dtSearch.Rows[0]["J_F"].ToString()))
                        lblMablagh_Forosh.Text = (double.Parse(lblMablagh_Forosh.Text.Trim().Replace(",", string.Empty)) + (double.Parse(dtSearch.Rows[0]["J_F"].ToString()) - Temp)).ToString();

                    // Writes the re-read fields into the current grid row so that it reflects the
                    // invoice as just read.
                    dgForosh["N_F", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["N_F"].ToString();
                    dgForosh["Name_TarafHesab_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dgForosh["ID_tbl_TarafHesab_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    dgForosh["Dt_F", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_F"].ToString();
                    dgForosh["J_F", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["J_F"].ToString();
                    dgForosh["BG_F", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["BG_F"].ToString();
                    dgForosh["ID_tbl_S1_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                    dgForosh["ID_tbl_G1_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_G1"].ToString();
                    dgForosh["ID_tbl_DA_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_DA"].ToString();
                    dgForosh["ID_tbl_Ers", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Ers"].ToString();
                    dgForosh["Dc_F", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dc_F"].ToString();
                    dgForosh["Username_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                    dgForosh["IS_PR_dgForosh", dgForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

    }
}
