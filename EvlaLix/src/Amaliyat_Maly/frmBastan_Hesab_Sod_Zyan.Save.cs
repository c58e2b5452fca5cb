/*
 * Posts a closing voucher for profit-and-loss accounts from the form's grid, and optionally a
 * second voucher for performance tax, then commits both through
 * DataLayer.DataAccessLayer.objTrans. btnSave_Click sums the ticked rows' balances by side and
 * allocates a voucher number and ID. It writes a header through s1_class, then writes lines
 * through s2_class that reverse each ticked balance and put the difference on the account in the
 * first row of dg2. If the tax checkbox is ticked, Sabt_Sanad_Maliyat_Amalkardi repeats the
 * allocation and posts a two-line voucher between the dg2 account and the dg1 tax account; its
 * failure is thrown back to the click handler, which rolls back. The two Leave handlers keep the
 * tax percent and tax amount boxes consistent with each other against the amount in
 * txtMbg_Sod_Zyan.
 */
#region Using

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;
using System.Timers;
using DorlaRex;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;

#endregion

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_Hesab_Sod_Zyan : Form
    {
        /// <summary>
        /// Saves the closing voucher. Every insert happens before the single Commit at the end, and
        /// any throw reaches the catch that rolls back objTrans. The header, its lines, the log
        /// entry and the optional tax voucher are therefore kept or discarded together.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                this.Cursor = Cursors.WaitCursor;

                // Check_Hesabs decides whether the grid may be posted. On false the cursor is
                // restored here because this early return never reaches the catch block.
                if (Check_Hesabs() == false)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                double SumWithBd = 0, SumWithBs = 0;

                for (int i = 0; i < dg.Rows.Count; i++)
                {


                    // Only rows whose E_B_S_Bd cell is ticked count, and a null cell is treated as
                    // unticked. Rows whose Type_Mande_Hesab is neither debit (بدهکار) nor credit
                    // (بستانکار) are left out of both sums and get no line later.
                    if (dg["E_B_S_Bd", i].Value != null && (bool)dg["E_B_S_Bd", i].Value == true)
                    {
                        if (dg["Type_Mande_Hesab", i].Value.ToString().Trim() == "بدهکار")
                        {
                            // A non-numeric Mande_Hesab cell makes double.Parse throw, and the
                            // whole save is rolled back.
                            SumWithBd += double.Parse(dg["Mande_Hesab", i].Value.ToString());
                        }
                        if (dg["Type_Mande_Hesab", i].Value.ToString().Trim() == "بستانکار")
                        {
                            SumWithBs += double.Parse(dg["Mande_Hesab", i].Value.ToString());
                        }
                    }
                }

                //-------------------------Get Max Number_s1---------------------------------------------

                long MaxNumber_s1 = 0;

                // The voucher number is MAX(Number_S1)+1 within the current fiscal year
                // (Global_ID_tbl_SalMaly). For example, a last number of 41 gives 42. The loop
                // repeats while the candidate already exists in tbl_S1 for that year.
                int C_Next_ID_Tbl_S1 = 1;

                while (C_Next_ID_Tbl_S1 == 1)
                {

                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        {
                            MaxNumber_s1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        }
                        else
                        {
                            // MAX over no rows returns NULL, which reads back as an empty string,
                            // so this branch covers the first voucher of a year and starts it at
                            // 2.
                            MaxNumber_s1 = 2;
                        }

                    }
                    else
                    {
                        MaxNumber_s1 = 2;
                    }

                    // Existence check on the candidate number. A hit sets the flag, so the loop
                    // queries again.
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + MaxNumber_s1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        C_Next_ID_Tbl_S1 = 1;
                    }
                    else
                    {
                        C_Next_ID_Tbl_S1 = 0;
                    }
                }

                //-------------------------------------------------------------------------------------------

                //---------------------------Get Next ID_tbl_S1----------------------------------------------
                C_Next_ID_Tbl_S1 = 1;

                // IDs come from a per-year database sequence named Seq_ID_tbl_S1_ followed by the
                // fiscal-year ID; for example, year 7 uses Seq_ID_tbl_S1_7. A drawn value that
                // already exists in tbl_S1 for the year is discarded and the next one is drawn, so
                // sequence values can be skipped.
                while (C_Next_ID_Tbl_S1 == 1)
                {
                    string SequenceName1 = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();

                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + SequenceName1 + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            C_Next_ID_Tbl_S1 = 1;
                            Variable_ID_tbl_S1 = 0;
                        }
                        else
                        {
                            C_Next_ID_Tbl_S1 = 0;
                        }

                    }
                    else
                    {
                        // An empty result from the sequence ends the save here with a message.
                        // This path leaves through return rather than the catch block, and the
                        // finally block still closes con1.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }
                //--------------------------------------------------------------------------------------------

                txtID_tbl_S1.Text = Variable_ID_tbl_S1.ToString();

                s1_class._Number_S1 = MaxNumber_s1;
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // _Date_S1 is the voucher date typed in txtDt, while _Time_S1 is the current clock
                // time, not taken from the form.
                s1_class._Date_S1 = txtDt.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = txtDesc_S1.Text.Trim();
                s1_class._Type_S1 = "بستن حساب های سود و زیانی";
                s1_class._Type_ES1 = "Bastan_HesabHaye_Sod_Zyany";
                s1_class._Vazyat_S1 = "موقت";
                // The voucher total is the larger side of the selected balances. For
                // example, debits of 700 and credits of 1,000 give a total of 1,000.
                s1_class._J_S1 = Math.Max(SumWithBd, SumWithBs);

                string[] Splited_Date_Time;

                // txtDt_Cr must hold a date and a time joined by an underscore. Without one, index
                // 1 is out of range and the exception rolls the save back.
                Splited_Date_Time = txtDt_Cr.Text.Trim().Split(new char[] { '_' });
                s1_class._Date_C_S1 = Splited_Date_Time[0];
                s1_class._Time_C_S1 = Splited_Date_Time[1];

                // The creating user is read from the first row of GlobalVars.dtPermissionUser.
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // Insert_Taransaction reports failure by returning false. Throwing turns that into
                // the rollback path in the catch block.
                if (s1_class.Insert_Taransaction() == false) throw new Exception();

                // First pass: each ticked row with a credit balance gets a debit line for the same
                // amount, which brings that account to zero.
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    if (dg["E_B_S_Bd", i].Value != null && (bool)dg["E_B_S_Bd", i].Value == true)
                    {

                        if (dg["Type_Mande_Hesab", i].Value.ToString().Trim() == "بستانکار")
                        {
                            s2_class._Name_Hst_S2 = dg["Name_Hesab_Sarfasl", i].Value.ToString();
                            s2_class._Code_Hst_S2 = dg["Code_Hesab_Sarfasl", i].Value.ToString();
                            s2_class._Name_HsMt_S2 = dg["Name_Hesab_Sarfasl_Moein", i].Value.ToString();
                            s2_class._Code_HsMt_S2 = dg["Code_Hesab_Sarfasl_Moein", i].Value.ToString();
                            // The higher-level codes are prefixes of the subsidiary code: for
                            // 123456, the first four characters give 1234 and the first two give
                            // 12. A code shorter than four characters makes Substring throw.
                            s2_class._Code_HsKt_S2 = dg["Code_Hesab_Sarfasl_Moein", i].Value.ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dg["Code_Hesab_Sarfasl_Moein", i].Value.ToString().Substring(0, 2);

                            s2_class._Name_tbl_Self_Hesab_S2 = dg["Type_Tafsil_English", i].Value.ToString();
                            // The row's ID_tbl and Type_Tafsil_English values are stored as the
                            // record ID and table name the line is booked against.
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg["ID_tbl", i].Value.ToString());
                            s2_class._Desc_S2 = txtDesc_S1.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(dg["Mande_Hesab", i].Value.ToString());
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "بستن حساب های سود و زیانی";
                            s2_class._Created_By_Tb_N_S2 = "Bastan_HesabHaye_Sod_Zyany";
                            s2_class._Created_By_Tb_I_S2 = Variable_ID_tbl_S1;

                            if (s2_class.Insert_Taransaction() == false) throw new Exception();

                        }
                    }
                }


                // Second pass: each ticked row with a debit balance gets a credit line for its
                // balance. Running it after the first pass puts all debit lines ahead of the
                // credit lines in the voucher.
                for (int i = 0; i < dg.Rows.Count; i++)
                {

                    if (dg["E_B_S_Bd", i].Value != null && (bool)dg["E_B_S_Bd", i].Value == true)
                    {

                        if (dg["Type_Mande_Hesab", i].Value.ToString().Trim() == "بدهکار")
                        {
                            s2_class._Name_Hst_S2 = dg["Name_Hesab_Sarfasl", i].Value.ToString();
                            s2_class._Code_Hst_S2 = dg["Code_Hesab_Sarfasl", i].Value.ToString();
                            s2_class._Name_HsMt_S2 = dg["Name_Hesab_Sarfasl_Moein", i].Value.ToString();
                            s2_class._Code_HsMt_S2 = dg["Code_Hesab_Sarfasl_Moein", i].Value.ToString();
                            s2_class._Code_HsKt_S2 = dg["Code_Hesab_Sarfasl_Moein", i].Value.ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dg["Code_Hesab_Sarfasl_Moein", i].Value.ToString().Substring(0, 2);

                            s2_class._Name_tbl_Self_Hesab_S2 = dg["Type_Tafsil_English", i].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg["ID_tbl", i].Value.ToString());
                            s2_class._Desc_S2 = txtDesc_S1.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dg["Mande_Hesab", i].Value.ToString());
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "بستن حساب های سود و زیانی";
                            s2_class._Created_By_Tb_N_S2 = "Bastan_HesabHaye_Sod_Zyany";
                            s2_class._Created_By_Tb_I_S2 = Variable_ID_tbl_S1;

                            if (s2_class.Insert_Taransaction() == false) throw new Exception();

                        }
                    }
                }


                // The closing line goes to the account in the first row of dg2. dg2 must have at
                // least one row, or this throws.
                s2_class._Name_Hst_S2 = dg2["Name_Tafsil_Hesab_Sod", 0].Value.ToString().Trim();
                s2_class._Code_Hst_S2 = dg2["Code_Tafsil_Hesab_Sod", 0].Value.ToString().Trim();
                s2_class._Name_HsMt_S2 = dg2["Name_Moein_Hesab_Sod", 0].Value.ToString().Trim();
                s2_class._Code_HsMt_S2 = dg2["Code_Moein_Hesab_Sod", 0].Value.ToString().Trim();
                s2_class._Code_HsKt_S2 = dg2["Code_Moein_Hesab_Sod", 0].Value.ToString().Trim().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dg2["Code_Moein_Hesab_Sod", 0].Value.ToString().Trim().Substring(0, 2);

                // Looks up the subsidiary account by code to learn whether it takes detail
                // accounts; quotes are doubled for the SQL literal. If no row matches, Rows[0]
                // throws and the save rolls back.
                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Code_Moein_Hesab_Sod", 0].Value.ToString().Trim().Replace("'", "''") + "'");

                // When Tafsir_Pazir is false, the detail code and name are blanked and the line
                // points at the tbl_Sarfasl record itself. Otherwise it points at the detail
                // record named in dg2.
                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                {
                    s2_class._Code_Hst_S2 = "";
                    s2_class._Name_Hst_S2 = "";
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                }
                else
                {
                    s2_class._Name_tbl_Self_Hesab_S2 = dg2["Name_tbl_Self_Hesab_Sod", 0].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg2["ID_tbl_Self_Hesab_Sod", 0].Value.ToString());
                }

                s2_class._Desc_S2 = txtDesc_S1.Text.Trim();

                // Both sides are reset because s2_class still holds the amounts of the last line
                // written above. Only the side that takes the difference is filled after this.
                s2_class._Bedehkar_S2 = 0;
                s2_class._Bestankar_S2 = 0;

                // The difference goes on the side that balances the voucher. With debit balances
                // of 700 and credit balances of 1,000, the lines above are 1,000 debit and 700
                // credit, so this line is a 300 credit and both totals reach 1,000. Equal sums
                // leave both sides at zero, and the line is still inserted.
                if (SumWithBd > SumWithBs)
                {
                    s2_class._Bedehkar_S2 = SumWithBd - SumWithBs;

                }
                else if (SumWithBd < SumWithBs)
                {
                    s2_class._Bestankar_S2 = SumWithBs - SumWithBd;

                }

                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "بستن حساب های سود و زیانی";
                s2_class._Created_By_Tb_N_S2 = "Bastan_HesabHaye_Sod_Zyany";
                s2_class._Created_By_Tb_I_S2 = Variable_ID_tbl_S1;

                if (s2_class.Insert_Taransaction() == false) throw new Exception();


                //----------login:
                log_class._Log_Description = "";
                // The log entry is written inside the same try block, so a failed log insert also
                // undoes the voucher.
                log_class._Log_Description += "*بستن حساب های سود و زیانی*" + Environment.NewLine;

                log_class._Form_Name = "فرم بستن حساب های سود و زیانی";

                if (log_class.insert1() == false) throw new Exception();


                // The tax voucher is posted before the commit. A false return is turned into a
                // throw, so both vouchers roll back together.
                if(chkSabat_Sanad_Malyat_Amalkardi.Checked==true)
                {
                    if (Sabt_Sanad_Maliyat_Amalkardi() == false) throw new Exception();
                }

                // After the commit, objTrans is disposed and set to null, so the catch block's
                // null check finds nothing to roll back.
                DataLayer.DataAccessLayer.objTrans.Commit();

                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;

                // Disabling the button stops the same closing voucher from being posted a second
                // time from this form.
                btnSave.Enabled = false;

                LState.Text = "سند ثبت گردید.";
                this.Cursor = Cursors.Default;

            }
            catch (Exception EX)
            {
                LState.Text = "ثبت سند با خطا مواجه گردید.";

                // Clears the allocated ID so a failed voucher's ID is not left in
                // Variable_ID_tbl_S1.
                Variable_ID_tbl_S1 = 0;

                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // The null check skips the rollback when no transaction object is set.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }


            }
            finally
            {
                // The connection is closed on every path, including both early returns.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }


        /// <summary>
        /// When focus leaves the percent box, recomputes the tax amount as profit × percent ÷ 100,
        /// rounded to a whole number. For a profit of 1,250,000 at 10 percent, this gives 125000.
        /// Commas are stripped before parsing, and the result is written without separators.
        /// Math.Round rounds halves to even by default, so 12.5 gives 12.
        /// </summary>
        private void txtDarsad_Malyat_Amlakardi_Leave(object sender, EventArgs e)
        {
            try
            {
                double Total_Mablagh_Malyat_Amalkardi = double.Parse(txtMbg_Sod_Zyan.Text.Trim().Replace(",", "")) * double.Parse(txtDarsad_Malyat_Amlakardi.Text.Trim().Replace(",", "")) / 100;

                txtMablagh_Malyat_Amlakardi.Text = Math.Round(Total_Mablagh_Malyat_Amalkardi).ToString();
            }
            catch (Exception EX)
            {
                // Empty or non-numeric text shows the exception message and leaves the amount box
                // unchanged.
                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The reverse calculation: percent = amount ÷ profit × 100, unrounded, so 125,000 of
        /// 1,250,000 gives 10. The division is in double, so a profit of zero yields infinity or
        /// NaN text rather than an exception.
        /// </summary>
        private void txtMablagh_Malyat_Amlakardi_Leave(object sender, EventArgs e)
        {

            try
            {
                double Total_Darsad_Malyat_Amalkardi = double.Parse(txtMablagh_Malyat_Amlakardi.Text.Trim().Replace(",", "")) / double.Parse(txtMbg_Sod_Zyan.Text.Trim().Replace(",", "")) * 100;

                txtDarsad_Malyat_Amlakardi.Text = Total_Darsad_Malyat_Amalkardi.ToString();
            }
            catch (Exception EX)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Posts the performance-tax voucher: a debit on the dg2 account and a credit on the first
        /// dg1 account, both for the amount in txtMablagh_Malyat_Amlakardi. Returns true when it
        /// posts or when there is nothing to post. It catches its own errors, shows them and
        /// returns false, leaving the rollback to btnSave_Click.
        /// </summary>
        bool Sabt_Sanad_Maliyat_Amalkardi()
        {
            try
            {

                // A zero or negative tax amount posts nothing and counts as success. A non-numeric
                // amount throws and returns false.
                if (double.Parse(txtMablagh_Malyat_Amlakardi.Text.Trim().Replace(",", "")) <= 0) return true;

                //-------------------------Get Max Number_s1---------------------------------------------

                long MaxNumber_s1 = 0;

                int C_Next_ID_Tbl_S1 = 1;

                // Same number allocation as in btnSave_Click, scoped to the current fiscal year.
                while (C_Next_ID_Tbl_S1 == 1)
                {

                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        {
                            MaxNumber_s1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        }
                        else
                        {
                            MaxNumber_s1 = 2;
                        }

                    }
                    else
                    {
                        MaxNumber_s1 = 2;
                    }

                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + MaxNumber_s1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        C_Next_ID_Tbl_S1 = 1;
                    }
                    else
                    {
                        C_Next_ID_Tbl_S1 = 0;
                    }
                }

                //-------------------------------------------------------------------------------------------

                //---------------------------Get Next ID_tbl_S1----------------------------------------------
                C_Next_ID_Tbl_S1 = 1;

                // Same ID allocation as in btnSave_Click. It overwrites Variable_ID_tbl_S1 and
                // txtID_tbl_S1, so after a save with tax both hold the tax voucher's ID.
                while (C_Next_ID_Tbl_S1 == 1)
                {
                    string SequenceName1 = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();

                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + SequenceName1 + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            C_Next_ID_Tbl_S1 = 1;
                            Variable_ID_tbl_S1 = 0;
                        }
                        else
                        {
                            C_Next_ID_Tbl_S1 = 0;
                        }

                    }
                    else
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Returning false here makes btnSave_Click throw, which rolls back the
                        // closing voucher too.
                        return false;
                    }
                }
                //--------------------------------------------------------------------------------------------

                txtID_tbl_S1.Text = Variable_ID_tbl_S1.ToString();

                s1_class._Number_S1 = MaxNumber_s1;
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s1_class._Date_S1 = txtDt.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = "ثبت سند مالیات بر عملکرد سود و زیان";
                s1_class._Type_S1 = "مالیات بر عملکرد سود و زیان";
                s1_class._Type_ES1 = "Omomy";
                s1_class._Vazyat_S1 = "موقت";
                // The voucher total equals the tax amount, since the voucher has one debit and one
                // credit of that amount.
                s1_class._J_S1 = double.Parse(txtMablagh_Malyat_Amlakardi.Text.Trim().Replace(",", ""));

                string[] Splited_Date_Time;

                Splited_Date_Time = txtDt_Cr.Text.Trim().Split(new char[] { '_' });
                s1_class._Date_C_S1 = Splited_Date_Time[0];
                s1_class._Time_C_S1 = Splited_Date_Time[1];

                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());


                if (s1_class.Insert_Taransaction() == false) throw new Exception();


                // The first line debits the profit-and-loss account from the first row of dg2,
                // using the same detail-account rule as the closing line.
                s2_class._Name_Hst_S2 = dg2["Name_Tafsil_Hesab_Sod", 0].Value.ToString().Trim();
                s2_class._Code_Hst_S2 = dg2["Code_Tafsil_Hesab_Sod", 0].Value.ToString().Trim();
                s2_class._Name_HsMt_S2 = dg2["Name_Moein_Hesab_Sod", 0].Value.ToString().Trim();
                s2_class._Code_HsMt_S2 = dg2["Code_Moein_Hesab_Sod", 0].Value.ToString().Trim();
                s2_class._Code_HsKt_S2 = dg2["Code_Moein_Hesab_Sod", 0].Value.ToString().Trim().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dg2["Code_Moein_Hesab_Sod", 0].Value.ToString().Trim().Substring(0, 2);

                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Code_Moein_Hesab_Sod", 0].Value.ToString().Trim().Replace("'", "''") + "'");

                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                {
                    s2_class._Code_Hst_S2 = "";
                    s2_class._Name_Hst_S2 = "";
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                }
                else
                {
                    s2_class._Name_tbl_Self_Hesab_S2 = dg2["Name_tbl_Self_Hesab_Sod", 0].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg2["ID_tbl_Self_Hesab_Sod", 0].Value.ToString());
                }

                s2_class._Desc_S2 = "ثبت سند مالیات بر عملکرد سود و زیان";
                s2_class._Bedehkar_S2 = double.Parse(txtMablagh_Malyat_Amlakardi.Text.Trim().Replace(",", ""));
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // These lines record tbl_S1 and the voucher's own ID as their source, unlike the
                // closing voucher's lines, which record the closing form's identifiers.
                s2_class._Create_By_Frm_P_s2 = "فرم سند";
                s2_class._Created_By_Tb_N_S2 = "tbl_S1";
                s2_class._Created_By_Tb_I_S2 = Variable_ID_tbl_S1;

                if (s2_class.Insert_Taransaction() == false) throw new Exception();


                //--------------------------------------------


                s2_class._Name_Hst_S2 = dg1["Nam_Tafsl_maliyat_Amalkardi", 0].Value.ToString().Trim();
                // The second line credits the tax account from the first row of dg1. Its code must
                // be at least four characters for the prefix substrings.
                s2_class._Code_Hst_S2 = dg1["Cd_Tafsl_maliyat_Amalkardi", 0].Value.ToString().Trim();
                s2_class._Name_HsMt_S2 = dg1["Nam_Moen_maliyat_Amalkardi", 0].Value.ToString().Trim();
                s2_class._Code_HsMt_S2 = dg1["Cd_Moen_maliyat_Amalkardi", 0].Value.ToString().Trim();
                s2_class._Code_HsKt_S2 = dg1["Cd_Moen_maliyat_Amalkardi", 0].Value.ToString().Trim().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dg1["Cd_Moen_maliyat_Amalkardi", 0].Value.ToString().Trim().Substring(0, 2);


                // Same detail-account lookup for the tax account. A code missing from tbl_Sarfasl
                // throws here, and the method returns false.
                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Moen_maliyat_Amalkardi", 0].Value.ToString().Trim().Replace("'", "''") + "'");

                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                {
                    s2_class._Code_Hst_S2 = "";
                    s2_class._Name_Hst_S2 = "";
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                }
                else
                {
                    s2_class._Name_tbl_Self_Hesab_S2 = dg1["Name_tbl_Hesab_maliyat_Amalkardi", 0].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg1["ID_tbl_Hesab_maliyat_Amalkardi", 0].Value.ToString());
                }

                s2_class._Desc_S2 = "ثبت سند مالیات بر عملکرد سود و زیان";
                s2_class._Bedehkar_S2 = 0;
                s2_class._Bestankar_S2 = double.Parse(txtMablagh_Malyat_Amlakardi.Text.Trim().Replace(",", ""));
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم سند";
                s2_class._Created_By_Tb_N_S2 = "tbl_S1";
                s2_class._Created_By_Tb_I_S2 = Variable_ID_tbl_S1;


                if (s2_class.Insert_Taransaction() == false) throw new Exception();

                return true;

            }
            catch (Exception EX)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                return false;
            }

        }


    }

}
