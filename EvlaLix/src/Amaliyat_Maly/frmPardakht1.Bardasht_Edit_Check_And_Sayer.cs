/*
 * Part of the payment voucher form: it checks bank-withdrawal rows against account balances while
 * a voucher is edited, and it handles the grid of other entries, dgS. The balance check sums the
 * withdrawal grid by account and compares each total with what is already saved for the voucher.
 * It then asks the database for the account's balance and its negative-balance setting. The dgS
 * handlers add and delete rows, pick ledger and detail accounts through search dialogs, clean
 * typed amounts and format them. The search dialogs get their input and return their choice
 * through GlobalVars fields. The handlers share the form fields dtSearch and Tempp with other
 * code, and they call Calculate_J_PA after any change to amounts.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using CrystalDecisions.Shared;
using DataLayer;
using FarsiMessageBox;
using Microsoft.Win32;
using EvlaLix.Search_Select;
using EvlaLix.SarFasl;
using DorlaRex;

#endregion

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        /// <summary>
        /// Returns true when every account in DGBardasht_Az_Hesab can take its added withdrawal,
        /// and false after a refusal, a stop chosen by the user, or any exception. Only the amount
        /// above what is already saved for this voucher is charged against the balance, because the
        /// saved amount is treated as already taken from it.
        /// </summary>
        private bool Check_Mnd_And_Type_Mnd_Hesab_Kartkhan_Bardasht_Az_Hesab_When_Editing()
        {
            int i, j, d = 0;
            string[,] NewArr;
            int W_ID_tbl_Hesab;
            // Tempp is a form field, not a local, so it is reset here before it is used as a
            // running sum and a balance.
            Tempp = 0;
            bool Flag = false;
            var dt_Kol_Tafsil_Class = new DataTable();
            try
            {
                // Saved withdrawal totals per account for this voucher in the current fiscal year,
                // one row per ID_tbl_Hesab. The numeric IDs are joined into the SQL text.
                dtSearch = PA_class.select("select sum(Mablag_PA_H) as sumAmount,ID_tbl_Hesab from tbl_PA_H1 where ID_tbl_PA1=" + ID_tbl_PA11.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " group by ID_tbl_Hesab");
                // If the voucher has no saved withdrawal rows and no new ones, the check passes at
                // once and no balance is checked.
                if (dtSearch.Rows.Count <= 0 && DGBardasht_Az_Hesab.Rows.Count <= 0) return true;

                // Each row of NewArr holds one distinct account ID and its grid total, both as
                // strings. An empty string marks an unused row, and the loops below test for that.
                NewArr = new string[DGBardasht_Az_Hesab.Rows.Count, 2];

                for (i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                {
                    NewArr[i, 0] = "";
                    NewArr[i, 1] = "";
                }
                // Builds one entry per distinct account in grid order, with d as the next free
                // slot. For accounts 5, 7, 5 with amounts 100, 50, 30 the result is [5,130],
                // [7,50] and one empty row. Row 0 sums rows 0 to 2, row 1 adds 7, and row 2 finds
                // 5 already stored.
                for (i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                {
                    Tempp = 0;
                    W_ID_tbl_Hesab = int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                    // Scanning starts at i, not 0. So only the first row of an account sees all
                    // its later rows and gets the full total; later duplicates get partial sums
                    // that are then thrown away.
                    for (j = i; j < DGBardasht_Az_Hesab.Rows.Count; j++)
                    {
                        if (W_ID_tbl_Hesab == int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", j].Value.ToString()))
                            Tempp = Tempp + double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", j].Value.ToString().Trim().Replace(",", ""));
                    }

                    // Flag5 records whether this account already has an entry, so each account is
                    // stored only once.
                    bool Flag5 = false;
                    for (int dd = 0; dd < DGBardasht_Az_Hesab.Rows.Count; dd++)
                    {
                        if (NewArr[dd, 0] != "")
                            if (int.Parse(NewArr[dd, 0]) == W_ID_tbl_Hesab)
                                Flag5 = true;
                    }
                    if (Flag5 == false)
                    {
                        NewArr[d, 0] = W_ID_tbl_Hesab.ToString();
                        NewArr[d++, 1] = Tempp.ToString();
                    }


                }

                // Works through the distinct accounts. Flag shows whether the account already has
                // saved rows for this voucher.
                for (i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                {
                    if (NewArr[i, 0] != "")
                    {
                        Flag = false;
                        for (j = 0; j < dtSearch.Rows.Count; j++)
                        {
                            if (int.Parse(NewArr[i, 0]) == int.Parse(dtSearch.Rows[j]["ID_tbl_Hesab"].ToString()))
                            {
                                Flag = true;
                                // When the new total is at most the saved total, nothing extra is
                                // withdrawn and the balance is not looked up.
                                if (double.Parse(NewArr[i, 1]) > double.Parse(dtSearch.Rows[j]["sumAmount"].ToString()))
                                {
                                    // Saved minus new is negative here. The absolute value below
                                    // turns it into the extra amount: saved 100 and new 130 give
                                    // 30.
                                    Tempp = double.Parse(dtSearch.Rows[j]["sumAmount"].ToString()) - double.Parse(NewArr[i, 1]);



                                    // Loads the account row for this ID and fiscal year. Rows[0]
                                    // is read without a count check, so an empty result throws and
                                    // the catch returns false.
                                    dt_Kol_Tafsil_Class = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(NewArr[i, 0]), GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Hesab_Class");
                                    if (Tempp < 0)
                                        Tempp = Math.Abs(Tempp);
                                    // Balance left after the extra withdrawal. With Mnd 20 and an
                                    // extra of 30 this is -10, which triggers the checks below.
                                    Tempp = double.Parse(dt_Kol_Tafsil_Class.Rows[0]["Mnd"].ToString()) - Tempp;
                                    // The account does not allow a negative balance, so the user
                                    // is warned and the save is refused.
                                    if (Tempp < 0 && !Convert.ToBoolean(dt_Kol_Tafsil_Class.Rows[0]["Alw_To_Mnus"].ToString()))
                                    {
                                        MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dt_Kol_Tafsil_Class.Rows[0]["Number_Hesab"] + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    // The account allows a negative balance, so the user is asked
                                    // instead. As in dgS_CellClick, where DialogResult.No is the
                                    // answer that goes ahead, a Yes result here stops with false.
                                    if (Tempp < 0 && Convert.ToBoolean(dt_Kol_Tafsil_Class.Rows[0]["Alw_To_Mnus"].ToString()))
                                    {
                                        DialogResult dr = MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dt_Kol_Tafsil_Class.Rows[0]["Number_Hesab"] + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                        if (dr == DialogResult.Yes)
                                            return false;
                                    }
                                }
                            }
                        }
                        // The account has no saved rows for this voucher, so its whole grid total
                        // counts as new and comes off the balance in full.
                        if (Flag == false)
                        {
                            dt_Kol_Tafsil_Class = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(NewArr[i, 0]), GlobalVars.Global_ID_tbl_SalMaly, "", "tbl_Hesab_Class");
                            Tempp = double.Parse(dt_Kol_Tafsil_Class.Rows[0]["Mnd"].ToString()) - double.Parse(NewArr[i, 1]);
                            if (Tempp < 0 && !Convert.ToBoolean(dt_Kol_Tafsil_Class.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dt_Kol_Tafsil_Class.Rows[0]["Number_Hesab"] + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (Tempp < 0 && Convert.ToBoolean(dt_Kol_Tafsil_Class.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                DialogResult dr = MsgBox.ShowMessage(0, " با برداشت مبلغ از حساب " + dt_Kol_Tafsil_Class.Rows[0]["Number_Hesab"] + "  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dr == DialogResult.Yes)
                                    return false;
                            }
                        }
                    }
                }
                // Reached when no account was refused. Accounts with an empty NewArr row are
                // skipped.
                return true;
            }
            catch (Exception ex)
            {
                // Parse errors, a missing account row and database errors all end here, and the
                // check fails.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        private void btnSarfasl_Click(object sender, EventArgs e)
        {
            // Adds a blank row of eleven cells. The delete column takes the pictureDel image, and
            // the numeric cells start at 0, so a new row has no saved ID and a zero amount.
            dgS.Rows.Add("", "", "", "", "", "", 0, pictureDel.Image, "", 0, 0);
            dgS.Focus();
        }

        private void btnSarfasl1_Click(object sender, EventArgs e)
        {
            // Opens the chart-of-accounts tree without a modal dialog, so the form stays usable
            // while it is open.
            var ff = new frmTreeView_Sarfasl();
            ff.Show();
        }

        /// <summary>
        /// Deletes a dgS row when its delete cell is clicked and the user confirms.
        /// </summary>
        private void dgS_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgS.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    // The delete cell is checked through Selected on the current row, not through
                    // e.ColumnIndex.
                    if (dgS["clmDel_dgS", dgS.CurrentRow.Index].Selected)
                    {
                        DialogResult x = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // With this MsgBox the DialogResult.No answer is the one that goes ahead
                        // with the delete.
                        if (x == DialogResult.No)
                        {
                            // The row is taken before any database work, so the same grid row is
                            // removed afterwards.
                            DataGridViewRow dgr = dgS.Rows[dgS.CurrentRow.Index];
                            // A positive ID_tbl_PA_Sayer1 means the row is saved in the database.
                            // Rows still at 0 exist only in the grid and are just removed.
                            if (long.Parse(dgS["ID_tbl_PA_Sayer1", dgS.CurrentRow.Index].Value.ToString()) > 0)
                            {
                                // Checks the voucher against the last-update snapshot in
                                // dt_Old_Update. When this returns false, the form closes and
                                // Close_This_Page_Without_Update marks that nothing is saved.
                                if (PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA11) == false)
                                {
                                    Close_This_Page_Without_Update = "Close_Without_Update";
                                    this.Close();
                                    return;
                                }

                                pa_Sayer_class._ID_tbl_PA_Sayer1 = long.Parse(dgS["ID_tbl_PA_Sayer1", dgS.CurrentRow.Index].Value.ToString());
                                pa_Sayer_class.Delete();
                                // Stamps the voucher's last update with the Shamsi date and the
                                // time of the delete.
                                PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                PA_class._ID_tbl_PA1 = ID_tbl_PA11;
                                PA_class.Update_LastUp();
                                // Reloads the snapshot after this form's own update, so the next
                                // check compares against it and not against the state before the
                                // delete.
                                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA1", "frmPardakht1");
                            }
                            dgS.Rows.Remove(dgr);
                            // Recomputes the voucher totals now that the row's amount is gone.
                            Calculate_J_PA();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Double-clicking an account cell opens a search dialog. The choice is written back into
        /// the row.
        /// </summary>
        private void dgS_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgS.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    // Ledger account part: either the code cell or the name cell opens the ledger
                    // search.
                    if (dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Selected || dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                    {
                        // Seeds the globals with the row's current values. The dialog's choice is
                        // read back from the same globals, so they still hold the old values if
                        // nothing is chosen.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value.ToString().Trim();
                        // The code cell opens the search focused on code, and the name cell opens
                        // it focused on name.
                        if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            var f = new frmSearch_Select_Moein("frmPardakht1", "", "Focus_On_Code")
                            {
                                StartPosition = FormStartPosition.CenterParent
                            };
                            f.ShowDialog();//این برای مواقعی که کد حسابها تغییر می کند و کد معین دارای تفصیل می باشد و اگر تغییر کند کدهای تفصیلی هم تغییر خواهند کرد

                        }
                        else if (dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            var f = new frmSearch_Select_Moein("frmPardakht1", "", "Focus_On_Name")
                            {
                                StartPosition = FormStartPosition.CenterParent
                            };
                            f.ShowDialog();//این برای مواقعی که کد حسابها تغییر می کند و کد معین دارای تفصیل می باشد و اگر تغییر کند کدهای تفصیلی هم تغییر خواهند کرد
                        }
                        // The row still holds the old ledger code here. When the choice differs,
                        // the detail account under it no longer fits and is cleared.
                        if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            this.dgS["Code_Hst_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["Name_Hesab_Sarfasl", this.dgS.CurrentRow.Index].Value = "";
                        }
                        // An empty code clears every account cell in the row and resets the source
                        // table and ID.
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            this.dgS["Code_Hst_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["Name_Hesab_Sarfasl", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["Code_HsMt_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["Name_Hesab_Sarfasl_Moein", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            this.dgS["Code_HsMt_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            this.dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Finds the chosen ledger account's ID by its code. The single quote
                            // is doubled and N'' keeps Persian text intact.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // The ledger account becomes the row's source with its ID. When the
                            // code is not found, the row keeps the code and name but not the ID,
                            // and a message says the account has been deleted.
                            if (dtSearch.Rows.Count > 0)
                            {
                                this.dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                this.dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }

                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده در قسمت سایر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        LState.Text = "";
                    }

                    // Detail account part: it needs a ledger code that exists and accepts detail
                    // accounts.
                    if (dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Selected || dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                    {
                        // With no ledger code in the row, the detail cells are reset and no dialog
                        // opens.
                        if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() == "")
                        {

                            this.dgS["Code_Hst_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["Name_Hesab_Sarfasl", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                            this.dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // Looks up whether the row's ledger account accepts detail accounts.
                        dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // The ledger code is no longer in tbl_Sarfasl, so every account cell in
                        // the row is cleared before the message.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            this.dgS["Code_HsMt_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value = "";
                            this.dgS["Code_Hst_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["Name_Hesab_Sarfasl", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                            this.dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین در ردیف جاری در قسمت سایر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The ledger account takes no detail accounts, so the detail cells are
                        // reset and no dialog opens.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            this.dgS["Code_Hst_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["Name_Hesab_Sarfasl", this.dgS.CurrentRow.Index].Value = "";
                            this.dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                            this.dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = "0";
                            return;
                        }


                        if (dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            // The dialog receives the row's current detail code, name, source
                            // table and ID through the globals, and it is limited to the row's
                            // ledger code.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                            var f = new frmSearch_Select_Tafsil2("frmDaryaft", dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString(), "Focus_On_Name")
                            {
                                StartPosition = FormStartPosition.CenterParent
                            };
                            f.ShowDialog();//این برای مواقعی که کد حسابها تغییر می کند و کد معین دارای تفصیل می باشد و اگر تغییر کند کدهای تفصیلی هم تغییر خواهند کرد
                        }
                        else if (dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                            var f = new frmSearch_Select_Tafsil2("frmDaryaft", dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString(), "Focus_On_Name")
                            {
                                StartPosition = FormStartPosition.CenterParent
                            };
                            f.ShowDialog();//این برای مواقعی که کد حسابها تغییر می کند و کد معین دارای تفصیل می باشد و اگر تغییر کند کدهای تفصیلی هم تغییر خواهند کرد
                        }
                        // Writes the globals back whichever cell opened the dialog. If nothing was
                        // chosen, these are the values seeded above.
                        this.dgS["Code_Hst_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        this.dgS["Name_Hesab_Sarfasl", this.dgS.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        this.dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        this.dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", this.dgS.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Cleans a dgS row after an edit. It reads CurrentRow, not e.RowIndex.
        /// </summary>
        private void dgS_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string W_No = "";
            try
            {
                // An empty amount becomes "0". Any other amount is test-parsed after its commas
                // are removed.
                if (dgS["Mblg_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString() != null && dgS["Mblg_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() != string.Empty)
                {
                    // Set before parsing, so the catch can tell a failed amount parse from other
                    // errors. A successful parse overwrites it.
                    W_No = "From_Convert";
                    W_No = double.Parse(dgS["Mblg_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Replace(",", "").Trim()).ToString();
                }
                else
                    dgS["Mblg_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";

                // A null or blank description is stored as an empty string.
                if (dgS["Desc_S2_PA_Sayer", dgS.CurrentRow.Index].Value == null || dgS["Desc_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() == "")
                    dgS["Desc_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                Calculate_J_PA();
            }
            catch (Exception ex)
            {
                // Totals are recomputed even after an error, so they follow the current grid.
                Calculate_J_PA();
                if (W_No == "From_Convert")
                {
                    MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت مبلغ سایر نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    dgS["Mblg_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";
                }
                else
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Only changes how cells are shown, except for the row number and the reset on failure.
        /// </summary>
        private void dgS_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Writes the 1-based row number into the first column each time a cell is
                // formatted, so the numbers stay right after rows are added or removed.
                dgS.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                if (e.ColumnIndex == dgS["Mblg_S2_PA_Sayer", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception)
            {
                // A value that cannot be parsed is replaced in the cell by "0".
                dgS["Mblg_S2_PA_Sayer", e.RowIndex].Value = "0";
            }

        }
    }
}
