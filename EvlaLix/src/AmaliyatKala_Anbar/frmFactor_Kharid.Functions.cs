/*
 * Code behind the purchase invoice form: it proposes invoice numbers, creates a new supplier from
 * typed text, and recomputes the invoice as its grids are edited. When the item grid changes,
 * DgFactor_CellEndEdit fills per-row quantities, discounts, tax and duty, then calls
 * Calculate_Factor for the invoice totals. When the cost grid changes, DGHazine_CellEndEdit fixes
 * each cost's tax and goes through Calculate_DGEzafat, which re-runs the whole item grid pass. The
 * methods share form fields: dtSearch, the row index i, the scratch amount Mablagh, the per-row
 * quantity array Tedad_Radif_Str and the Old_* arrays of last-seen values. The stock checks read
 * Tedad_Radif_Str, so they rely on an item grid pass having run over the current rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Kharid : Form
    {
        /// <summary>
        /// Proposes the next purchase invoice number of the fiscal year (1 for the first one).
        /// </summary>
        void Create_Number_Factor()
        {
            try
            {
                // MAX is taken only over invoices of the current fiscal year, so numbering
                // restarts in each year.
                dtSearch = s1_class.select("select MAX(N_F_Kh) AS Last_N_F_Kh from tbl_F_Kh where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                // With no invoices yet, MAX still returns one row whose value is DBNull, and that
                // prints as "", so this is the case that falls back to "1"; a stored last number
                // of 57 gives 58.
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_F_Kh"].ToString() != "")
                    cmbNumber_Factor.Text = (long.Parse(dtSearch.Rows[0]["Last_N_F_Kh"].ToString()) + 1).ToString();
                else
                    cmbNumber_Factor.Text = "1";
                // Once the number is set, focus moves to the counterparty box, the next thing to
                // fill in.
                cmbTarafHesab_Factor.Focus();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reloads the saved purchase invoice after a save, so a later save is checked against
        /// what is now stored: its lines, its last-update stamp and its voucher.
        /// </summary>
        void Load_DT_For_Factor_Information_After_Update()
        {
            try
            {
                // After a save the invoice number is locked, so later saves apply to the same
                // stored invoice.
                cmbNumber_Factor.Enabled = false;
                // The invoice is reloaded through the same procedure and mode used for printing
                // it, keyed by the saved invoice id and the fiscal year.
                dtOld_Factor = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Print_F", ID_tbl_F_Kh1, Global_ID_tbl_SalMaly, "", "frmFactor_Kharid");
                dt_Old_Update = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_F_Kh1, Global_ID_tbl_SalMaly, "tbl_F_Kh", "frmFactor_Kharid");
                // The voucher is looked up by Variable_ID_tbl_S1, the voucher id, not by the
                // invoice id.
                dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, Global_ID_tbl_SalMaly, "", "frmFactor_Kharid");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Stores each line's price as the item's last purchase price: the price goes to the main
        /// or the secondary unit's price, by the unit the line was bought in; the other one stays.
        /// </summary>
        private void Update_Last_Price_Kharid_Kala()
        {
            try
            {
                // Each grid row is handled on its own, so an item that appears in two rows is
                // written twice and the later row's price wins.
                for (int r = 0; r < DgFactor.Rows.Count; r++)
                {
                    // The item id is set on kala_class first; the price fields set below on the
                    // same object are what the update call at the end of the loop receives.
                    kala_class._ID_tbl_Kala = long.Parse(DgFactor["ID_tbl_Kala", r].Value.ToString().Trim());
                    dtSearch = kala_class.select("select Price_Kharid_Kala,Price_Kharid_Kala_Farei from tbl_Kala where ID_tbl_Kala=" + kala_class._ID_tbl_Kala);
                    // A row whose item no longer exists in tbl_Kala is skipped without a message.
                    if (dtSearch.Rows.Count == 0) continue;
                    // Both stored prices are loaded first so that the unit not bought in this row
                    // keeps its current value when the update writes both.
                    kala_class._Price_Kharid_Kala = double.Parse(dtSearch.Rows[0]["Price_Kharid_Kala"].ToString());
                    kala_class._Price_Kharid_Kala_Farei = double.Parse(dtSearch.Rows[0]["Price_Kharid_Kala_Farei"].ToString());
                    // The item's main unit name comes from its conversion row in tbl_Zarayeb
                    // joined on ID_tblVahede_Asli.
                    dtSearch = kala_class.select("select top(1) Vahede_Name from tbl_Zarayeb inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala where ID_tbl_Kala=" + kala_class._ID_tbl_Kala);
                    // Thousands separators are stripped before parsing, so "12,500" becomes 12500.
                    double Fi = double.Parse(DgFactor["Fi_Bed_Haz", r].Value.ToString().Trim().Replace(",", ""));
                    // An item with no conversion row counts as bought in its main unit. Example:
                    // main unit "box", row bought in "piece" at 1200 sets only the secondary price
                    // to 1200 and keeps the main price.
                    if (dtSearch.Rows.Count == 0 || DgFactor["Vahede_Name", r].Value.ToString() == dtSearch.Rows[0]["Vahede_Name"].ToString())
                        kala_class._Price_Kharid_Kala = Fi;
                    else
                        kala_class._Price_Kharid_Kala_Farei = Fi;
                    // This runs once per row, inside the loop, after both price fields are set.
                    kala_class.Update_Last_Price_kharid_Kala();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Locks (false) or unlocks (true) the invoice for editing; a locked form counts as saved.
        /// Starting a new invoice and leaving stay available.
        /// </summary>
        void Change_Enable_tools(bool var)
        {
            // The saved flag follows the lock: unlocking marks the invoice as not saved, locking
            // marks it as saved.
            Save_Final_Factor = var ? "Not_Saved" : "Is_Saved";
            // Only the form's direct child controls are switched; controls inside a container
            // follow their container's state.
            foreach (Control ctl in Controls) ctl.Enabled = var;
            // The loop has just disabled these three as well, so they are enabled again
            // afterwards.
            btnNew.Enabled = true;
            btnBack.Enabled = true;
            LState.Enabled = true;
        }

        /// <summary>
        /// Stock check when a suspended purchase invoice is made final or suspended again:
        /// taking the goods back out of the suspended state must not drive any store below
        /// zero. For each item and store the invoice's quantity is set against the balance
        /// without it, up to the invoice date and over the whole year.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber_When_Factor_Suspending()
        {
            // Uses Proc_Mnd_Kala, the stock balance procedure.
            return Check_Stock_Without_Invoice("Proc_Mnd_Kala");
        }

        /// <summary>
        /// The same check by receipt and issue documents (setting chkMnd_Kala_From_Rasid_Havale).
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber_When_Factor_Suspending1()
        {
            // Uses Proc_Mnd_Kala1 instead.
            return Check_Stock_Without_Invoice("Proc_Mnd_Kala1");
        }

        /// <summary>
        /// Stock check when a saved purchase invoice is edited: the same check as for a
        /// suspension, by stock balance or by receipt and issue documents.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber()
        {
            return Check_Stock_Without_Invoice("Proc_Mnd_Kala");
        }

        /// <summary>
        /// Edit-time check by receipt and issue documents, through Proc_Mnd_Kala1.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1()
        {
            return Check_Stock_Without_Invoice("Proc_Mnd_Kala1");
        }

        /// <summary>
        /// Shared by all four checks above, which differ only in the procedure name. Returns true
        /// when every row passes or the user accepts a negative balance, and false when a balance
        /// would go below zero for an item not allowed to, when the user answers Yes to the
        /// question, or on any error.
        /// </summary>
        private bool Check_Stock_Without_Invoice(string Proc_Name)
        {
            try
            {
                // The check runs for every row, so an item and store pair that appears in several
                // rows is checked once for each of them, always against the same total.
                for (int q = 0; q < DgFactor.Rows.Count; q++)
                {
                    // Tedad_Kol is the invoice's whole quantity of this item in this store, summed
                    // over all rows that share both ids. Example: rows of 4 and 7 of one item in
                    // one store give 11 for both rows.
                    double Tedad_Kol = 0;
                    // Tedad_Radif_Str[z] is the row quantity in main units as filled by
                    // DgFactor_CellEndEdit; rows it skipped count as 0.
                    for (int z = 0; z < DgFactor.Rows.Count; z++)
                        if (DgFactor["ID_tbl_Kala", z].Value.ToString().Trim() == DgFactor["ID_tbl_Kala", q].Value.ToString().Trim()
                            && DgFactor["ID_tbl_Anbar", z].Value.ToString().Trim() == DgFactor["ID_tbl_Anbar", q].Value.ToString().Trim())
                            Tedad_Kol += Tedad_Radif_Str[z];
                    // Two date ranges are tested in order: fiscal year start to the invoice date,
                    // then fiscal year start to year end. Quotes in the typed date are doubled
                    // because the text goes into SQL.
                    string[] Ranges = { "'" + Global_BeginDate_SalMaly + "' AND '" + txtDate_Factor.Text.Replace("'", "''") + "'", "'" + Global_BeginDate_SalMaly + "' AND '" + Global_EndDate_SalMaly + "'" };
                    foreach (string Range in Ranges)
                    {
                        // The range text and the form name are joined with "@" into one argument,
                        // in the "One_To_Date" mode, for this item and store in the current year.
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala(Proc_Name, long.Parse(DgFactor["ID_tbl_Kala", q].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", q].Value.ToString().Trim()), Global_ID_tbl_SalMaly, "One_To_Date", Range + "@frmFactor_Kharid");
                        // A balance that covers the invoice quantity passes this range. Example:
                        // balance 10 against Tedad_Kol 11 gives -1, which fails.
                        if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - Tedad_Kol >= 0) continue;
                        string S = " موجودی کالای " + DgFactor["Name_Kala", q].Value.ToString().Trim() + Environment.NewLine + " با تغییر وضعیت فاکتور خرید منفی میشود " + Environment.NewLine;
                        // Alw_To_Mnus tells whether the item may go negative; if it may not, the
                        // check stops at once with false.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            MsgBox.ShowMessage(0, S + ".و کالا مجوز موجودی منفی را ندارد ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // For an item allowed to go negative the user is asked; a DialogResult.Yes
                        // answer makes the check return false.
                        if (MsgBox.ShowMessage(0, S + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine + "آیا مایل به ادامه عملیات می باشید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                            return false;
                        // Any other answer leaves the range loop, so the year-end range is not
                        // tested for this row and the next row is checked.
                        break;
                    }
                }
                // Reached only when no row stopped the check.
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // An error, for example a row with an empty item or store id, counts as a failed
                // check.
                return false;
            }
        }

         /// <summary>
         /// Creates the name typed in the counterparty box as a new supplier and puts its new id in
         /// txtID_tbl_TarafHesab. Returns false, with the text selected for correction, when the
         /// name is already taken or the save fails.
         /// </summary>
         private bool Save_TarafHesab()
        {
            try
            {
                // An exact name match among existing counterparties stops creation; the user has
                // to pick the existing one from the list.
                dtSearch = Tarafhesab_class.select("select Name_TarafHesab from tbl_TarafHesab where Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "نام طرف حساب قبلا در سیستم به ثبت رسیده است، از لیست طرف حساب ها انتخاب نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The name may also not equal a chart-of-accounts heading name; the message shows
                // that heading's code.
                dtSearch = Tarafhesab_class.select("select Code_Hesab_Sarfasl from tbl_Sarfasl where Name_Hesab_Sarfasl=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " نام طرف حساب قبلا در سرفصل های حسابداری با کد " + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString() + " به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The new code is MAX(Code_TarafHesab) + 1, or 1000 when the table is empty; the
                // loop repeats while the code it computed is found in the table. Example: a
                // highest code of 1041 gives 1042.
                int Z = 1;
                while (Z == 1)
                {
                    dtSearch = Tarafhesab_class.select("select MAX(Code_TarafHesab) as Last_Code_TarafHesab from tbl_TarafHesab");
                    // MAX over an empty table returns one DBNull row, which prints as "", so that
                    // is the case that takes 1000.
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString() != "")
                        txtDev_Code_TarafHesab.Text = (long.Parse(dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString()) + 1).ToString();
                    else
                        txtDev_Code_TarafHesab.Text = "1000";

                    // The existence check runs on s1_class, a different object from the one used
                    // for MAX above.
                    dtSearch1 = s1_class.select("select Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=" + long.Parse(txtDev_Code_TarafHesab.Text.Trim()));
                    if (dtSearch1.Rows.Count > 0)
                        Z = 1;
                    else
                        Z = 0;
                }

                // Codes must stay within 1000 to 999999999999999; once the highest code reaches
                // the upper bound, MAX + 1 exceeds it and creation is refused.
                if (long.Parse(txtDev_Code_TarafHesab.Text.Trim()) > 999999999999999)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "کد تولید شده برای طرف حساب به حداکثر مقدار خودش رسیده است. محدوده کد طرف حساب 1000 - 999999999999999", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The code is checked once more just before saving; a match stops creation.
                dtSearch = Tarafhesab_class.select("select Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=" + long.Parse(txtDev_Code_TarafHesab.Text.Trim()));
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طرف حساب قبلا در سیستم به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The counterparty is saved with the type "Tamin_Konande"; a false result from the
                // save ends here with no further message.
                if (Tarafhesab_class.Save_TarafHesab(cmbTarafHesab_Factor.Text.Trim(), long.Parse(txtDev_Code_TarafHesab.Text.Trim()), "Tamin_Konande") == false) return false;

                // The new id is read back by name, which the check above shows to be unique. If no
                // row is found, Rows[0] throws and the catch block sets the id to "0".
                dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_TarafHesab where 
                                                            Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                txtID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();

                // An empty or zero id counts as a failed save, and the id box is reset to "0".
                if (txtID_tbl_TarafHesab.Text == "" || txtID_tbl_TarafHesab.Text == "0")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ثبت طرفحساب در سیستم", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.SelectAll();
                    txtID_tbl_TarafHesab.Text = "0";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // On any error the id box is set to "0" and the status label gets an error text
                // before the message is shown.
                txtID_tbl_TarafHesab.Text = "0";
                LState.Text = "خطا در ثبت طرف حساب فاکتور.";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Recomputes every row of the item grid, not only the edited cell: store and unit ids,
        /// quantities, row discounts, per-unit price after discount, tax and duty, then the invoice
        /// totals. The sender and e arguments are not read, which is why Calculate_DGEzafat can
        /// call it with nulls.
        /// </summary>
        private void DgFactor_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataTable dt = new DataTable();

            // Any recompute marks the invoice as not saved.
            Save_Final_Factor = "Not_Saved";

            LState.Text = "";
            // Mablagh is a form field reused as a scratch amount; the tax and duty totals are
            // local and build up in the second loop.
            Mablagh = 0.0; double Mablagh_Maliyat = 0.0; double Mablagh_Avarez = 0.0;
            // i is a form field so the catch block can reset discounts on the row that failed.
            i = 0;

            TMablagh_Maliyat.Text = "0";
            TMablagh_Avarez.Text = "0";
            txtTakhfif_Radif_Darsad_Kala.Text = "0";
            txtTakhfif_Radif_Megdar_Kala.Text = "0";
            TBagimande.Text = "0";

            try
            {
                // Array.Resize keeps the values already held for existing rows and gives new rows
                // 0, so the last-seen discounts survive between edits.
                Array.Resize(ref Old_Takhfif_Radif_Megdar_Kala, DgFactor.Rows.Count);
                Array.Resize(ref Old_Takhfif_Radif_Darsad_Kala, DgFactor.Rows.Count);
                Array.Resize(ref Tedad_Radif_Str, DgFactor.Rows.Count);

                // Quantities are cleared on every pass, so a row whose quantity is not set below
                // (no unit, or no matching conversion row) counts as 0 here and in the stock
                // check.
                double Empty = 0.0;  Tedad_Radif_Str = Enumerable.Repeat<double>(Empty, Tedad_Radif_Str.Length).ToArray();

                i = 0;
                // A while loop with a manual i += 1, so every path that skips a row must advance i
                // itself.
                while (i < DgFactor.Rows.Count)
                {
                    #region WorkOnCell_3_  Inser_ID_tbl_Anbar_And_ID_tblVahede_Kala_IN_Table
                    //--------------------------------------------------------Inser_ID_tbl_Anbar_And_ID_tblVahede_Kala_IN_Table-----------------------------------------------------

                    if (DgFactor["Name_Anbar", i].Value != null && DgFactor["Name_Anbar", i].Value.ToString() != "0")
                    {


                        // The store name is turned into its id; a name of null or "0" leaves the
                        // id cell unchanged.
                        dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + DgFactor["Name_Anbar", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            DgFactor["ID_tbl_Anbar", i].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                        }
                        else
                        {
                            MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // An unknown store ends the whole pass at once: the rows after it, the
                            // tax totals and Calculate_Factor are not computed.
                            return;
                        }
                    }
                    //--------------------------------------------------------Inser_ID_tbl_Anbar_And_ID_tblVahede_Kala_IN_Table-----------------------------------------------------
                    #endregion


                    #region WorkOnCell_5_ Upadte_Tedad_Amali_IN_Cell
                    //--------------------------------------------------------------------------Upadte_Tedad_IN_Cell------------------------------------------------------------
                    //If V_Asl=null or V_Asl=empty  so V_Asl = 0
                    if (DgFactor["V_Asl", i].Value == null || DgFactor["V_Asl", i].Value.ToString().Trim() == String.Empty)
                        DgFactor["V_Asl", i].Value = "0";



                    //If value vahede_name exist vahede_name in kala
                    if (DgFactor["Vahede_Name", i].Value != null && DgFactor["Vahede_Name", i].Value.ToString() != "")
                    {
                        // The chosen unit name is turned into its id; a row with no unit name gets
                        // no quantity in this pass.
                        dtSearch = anbar_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + DgFactor["Vahede_Name", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                            DgFactor["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();
                        else
                        {
                            // An unknown unit only skips this row: main and secondary counts and
                            // its amounts are zeroed and the loop moves on.
                            MsgBox.ShowMessage(0, ".واحد سنجش انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            DgFactor["V_Asl", i].Value = "0";
                            DgFactor["V_Fare", i].Value = "0";
                            DgFactor["V_Fare", i].ReadOnly = true;
                            DgFactor["Mablagh_Kol_Radif", i].Value = "0";
                            DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = "0";
                            DgFactor["M_P_AZ_TK_Haz", i].Value = "0";
                            // Moves to the next row before continue, because the loop only
                            // advances at its bottom.
                            i += 1;
                            continue;
                        }


                        //selecte vahede_fare and vahede_asli and zrib 
                        dtSearch = kala_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString()).ToString() + "");

                        //if vahede_asli =vahede_name==>vahede_fare=0
                        if (dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString() == DgFactor["ID_tblVahede_Kala", i].Value.ToString())
                        {
                            // The row was bought in the item's main unit, so its quantity equals
                            // the main count V_Asl.
                            DgFactor["Tedad", i].Value = DgFactor["V_Asl", i].Value.ToString().Trim();

                            // This quantity in main units drives the row amount, the per-unit
                            // discount and the stock check.
                            Tedad_Radif_Str[i] = double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim());

                            // A main-unit row has no secondary count, so that cell is forced to 0
                            // and locked.
                            DgFactor["V_Fare", i].Value = "0";
                            DgFactor["V_Fare", i].ReadOnly = true;
                            //----------------------------------------Calculate_Tedad1-------------------------------------------------------
                            DgFactor["Tedad1", i].Value = "0";
                            // Tedad1 is the quantity in secondary units: V_Asl × Zarib + V_Fare.
                            // Example: 3 boxes at Zarib 12 give 36. It stays 0 when the item has
                            // no conversion row with a secondary unit.
                            dtSearch = kala_class.select("select top(1) ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tblVahede_Farei!=0 AND ID_tbl_Kala=" + long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString()).ToString() + "");
                            if (dtSearch.Rows.Count > 0)
                            {
                                //عدد بدست آمده در تعداد قبل از إعشار ضرب در ضریبی که عدد صحیح فرعی وجود26دارد
                                DgFactor["Tedad1", i].Value = double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Zarib"].ToString())
                                    //                         +
                                    //.                       عدد صحیح فرعی
                                    + double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim());
                            }
                            //----------------------------------------Calculate_Tedad1-------------------------------------------------------

                        }
                        //if vahede_fare=vahede_name==> Tedad=(Vahede_fare/zarib+vahede_Asli)
                        else
                        {
                            // A secondary-unit row may carry a secondary count, so that cell is
                            // unlocked.
                            DgFactor["V_Fare", i].ReadOnly = false;
                            // Only the conversion row whose secondary unit is the chosen unit sets
                            // the quantity; with no such row the quantity stays 0.
                            for (int i1 = 0; i1 < dtSearch.Rows.Count; i1++)
                            {
                                if (dtSearch.Rows[i1]["ID_tblVahede_Farei"].ToString() == DgFactor["ID_tblVahede_Kala", i].Value.ToString())
                                {
                                    // The main-unit quantity adds the secondary count converted by
                                    // Zarib. Example: V_Asl 2, V_Fare 6, Zarib 12 give Tedad 2.5
                                    // and Tedad1 2 × 12 + 6 = 30.
                                    DgFactor["Tedad", i].Value = (double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim()) / double.Parse(dtSearch.Rows[i1]["Zarib"].ToString()))
                                                                                                                                                                            + double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim());

                                    //----------------------------------------Calculate_Tedad1-------------------------------------------------------
                                    DgFactor["Tedad1", i].Value = (double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[i1]["Zarib"].ToString()))//عدد بدست آمده در تعداد قبل از إعشار ضرب در ضریبی که عدد صحیح فرعی وجود دارد
                                                                + double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim());//عدد صحیح فرعی
                                    //----------------------------------------Calculate_Tedad1-------------------------------------------------------

                                    Tedad_Radif_Str[i] = double.Parse(DgFactor["Tedad", i].Value.ToString().Trim());

                                }
                            }

                        }

                    }
                    //--------------------------------------------------------------------------Upadte_Tedad_IN_Cell------------------------------------------------------------
                    #endregion


                    #region WorkOnCell_8_And_9_ Calcule_Mablagh_Kol_Radif_IN_Cell
                    //-------------------------------------------------------Calcule_Hazineye_Kala_Be_dast_amade_IN_Cell-----------------------------------------------------------
                    if (DgFactor["Fi_Bed_Haz", i].Value == null || DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim() == String.Empty) DgFactor["Fi_Bed_Haz", i].Value = "0";
                    // Empty prices count as 0; the price before costs is also rounded to a whole
                    // number in the next step.
                    if (DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim() == String.Empty) DgFactor["Fi_Ba_Haz", i].Value = "0";

                    //cell list farosh kala
                    DgFactor["Fi_Bed_Haz", i].Value = Math.Round(double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));

                    // Both later price cells start from the rounded base price, and Math.Round
                    // rounds halves to even, so 1250.5 becomes 1250. They change again below when
                    // a discount is spread over a non-zero quantity.
                    DgFactor["Fi_Ba_Takh", i].Value = DgFactor["Fi_Bed_Haz", i].Value.ToString();
                    DgFactor["Fi_Ba_Haz", i].Value = DgFactor["Fi_Ba_Takh", i].Value.ToString();
                    //-------------------------------------------------------Calcule_Hazineye_Kala_Be_dast_amade_IN_Cell-----------------------------------------------------------
                    //-------------------------------------------------------Calcule_Mablagh_Kol_Radif_In_Cell---------------------------------------------------------------------------set value
                    DgFactor["Mablagh_Kol_Radif", i].Value = (Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""))).ToString();



                    #endregion


                    #region WorkOnCell_11_ And_12_ And_13_ Calcule_Mablagh_PasAz_Takhfif_Radif
                    //-----------------------------------------------Calcule_Mablagh_PasAz_Takhfif_Radif-----------------------------------------------------------------------
                    if (DgFactor["Takhfif_Radif_Megdar_Kala", i].Value == null || DgFactor["Takhfif_Radif_Darsad_Kala", i].Value == null)
                    {
                        // When either discount cell is empty both become 0 and the amount after
                        // discount equals the gross amount; the per-unit price step further down
                        // is not reached for this row.
                        DgFactor["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                        DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                        DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = DgFactor["Mablagh_Kol_Radif", i].Value.ToString();
                    }
                    else
                    {
                        //---------------------------------------------------------Takhfif_Radif_Kala-----------------------------------------------------
                        //---------------------------Initialize_Baraie_ehtiyat
                        double MBKR = double.Parse(DgFactor["Mablagh_Kol_Radif", i].Value.ToString());
                        // The discount amount may carry thousands separators; the percent is
                        // parsed as typed.
                        double Takhfif_Radif_Megdar_Kala = double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", ""));
                        double Takhfif_Radif_Darsad_Kala = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                        //---------------------------Check_Vojood_Mablagh_or_Darsad
                        if (Takhfif_Radif_Megdar_Kala <= 0 && Takhfif_Radif_Darsad_Kala <= 0)
                        {
                            //set vlaue zero
                            DgFactor["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                            // Zero or negative discounts are shown as 0; the branches below still
                            // run with the values already parsed.
                            DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                            DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = MBKR.ToString();
                        }
                        //---------------------------_________________________________________________________________________
                        //--------------Takhfife_Goftegoee_Kala_taghir_kard=>Takhfif_Radife_mablagh_Taghir_nakard
                        if (Takhfif_Radif_Megdar_Kala != Old_Takhfif_Radif_Megdar_Kala[i])
                        {
                            // The discount amount differs from the one seen last time, so the
                            // amount leads: the amount after discount is gross minus it and the
                            // percent is derived as amount × 100 / gross. Example: 250 of 2500
                            // gives 10.
                            DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = (MBKR - Takhfif_Radif_Megdar_Kala).ToString();
                            //Calc_Darsad_takhfif_radif_kala
                            double sum = ((Takhfif_Radif_Megdar_Kala * 100) / MBKR);
                            // A negative percent, which a negative amount would give, leaves the
                            // percent cell as it was.
                            if (sum >= 0)
                            {
                                // The percent text is cut at '/', the decimal mark this code
                                // expects, keeping the whole part and at most two digits after it
                                // without rounding, so 12/3456 becomes 12/34; text with no '/' is
                                // kept whole.
                                String[] Output_Splitted = sum.ToString().Split('/');
                                DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = Output_Splitted[0];
                                if (Output_Splitted.Length > 1)
                                {
                                    if (Output_Splitted[1].Length >= 2)
                                    {

                                        DgFactor["Takhfif_Radif_Darsad_Kala", i].Value += "/" + Output_Splitted[1].Substring(0, 2);
                                    }
                                    else
                                    {
                                        DgFactor["Takhfif_Radif_Darsad_Kala", i].Value += "/" + Output_Splitted[1];
                                    }
                                }


                                // The percent box mirrors the percent of the last row that took
                                // this path in the pass.
                                txtTakhfif_Radif_Darsad_Kala.Text = DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString();
                            }

                        }
                        //-------------Takhfif_Radif_darsad_Kala__Taghir_kard=>Takhfif_Radif_Megdar_Kala_Taghir_nakard
                        else if (Takhfif_Radif_Darsad_Kala != Old_Takhfif_Radif_Darsad_Kala[i])
                        {
                            // Only the percent changed, so the amount follows from it: percent ×
                            // gross / 100. Example: 10% of 2500 gives 250 and an amount after
                            // discount of 2250.
                            double sum = ((Takhfif_Radif_Darsad_Kala * MBKR) / 100);
                            DgFactor["Takhfif_Radif_Megdar_Kala", i].Value = sum.ToString();
                            DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = (MBKR - sum).ToString();
                        }
                        else//Takhfif_Radif_Megdar_Kala___Taghir_nakardan
                        {

                            // Neither value changed, for example when another row or the cost grid
                            // was edited: the amount is kept and the percent is derived again.
                            DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = (MBKR - Takhfif_Radif_Megdar_Kala).ToString();
                            //Calculate_Takhfif_Radif_Darsad_Kala
                            double sum;
                            // A zero amount gives a zero percent, so a zero gross amount does not
                            // enter the division in this case.
                            if (Takhfif_Radif_Megdar_Kala == 0) sum = 0;
                            else sum = ((Takhfif_Radif_Megdar_Kala * 100) / MBKR);
                            if (sum >= 0)
                            {
                                String[] Output_Splitted = sum.ToString().Split('/');
                                DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = Output_Splitted[0];
                                if (Output_Splitted.Length > 1)
                                {
                                    if (Output_Splitted[1].Length >= 2)
                                    {

                                        DgFactor["Takhfif_Radif_Darsad_Kala", i].Value += "/" + Output_Splitted[1].Substring(0, 2);
                                    }
                                    else
                                    {
                                        DgFactor["Takhfif_Radif_Darsad_Kala", i].Value += "/" + Output_Splitted[1];
                                    }
                                }

                                txtTakhfif_Radif_Darsad_Kala.Text = DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString();
                            }
                        }



                        //---------------------------------------------------------_________________-----------------------------------------------------

                        //---------------------------------------------------------Save_TakHfif_Radif_Megdar_Kala__And_TakHfif_Radif_Darsad_Kala_IN_Old_Valeu-----------------------------------------------------

                        Old_Takhfif_Radif_Megdar_Kala[i] = double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", ""));
                        // The values just shown are stored as last seen, so the next pass can tell
                        // which of the two the user changed.
                        Old_Takhfif_Radif_Darsad_Kala[i] = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());


                        //---------------------------------------------------------_________________-----------------------------------------------------
                        //---------------------------------------------------------Calculate_Fi_Ba_Takh-----------------------------------------------------

                        if (Tedad_Radif_Str[i] > 0)
                        {
                            //مبلغ تخفیف کالا تقسیم بر تعداد که عدد بدست آمده داخل فی بعد از تخفیف قرار داده می شود       
                            Mablagh = Old_Takhfif_Radif_Megdar_Kala[i] / Tedad_Radif_Str[i];

                            //---------------------------------------------------------Set_Value_Fi_Ba_Takh------------------------------------------------------
                            DgFactor["Fi_Ba_Takh", i].Value = double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")) - Mablagh;
                            // The row discount is spread over the quantity and taken off the unit
                            // price. Example: 250 over 2.5 units is 100, so 1000 becomes 900.
                            DgFactor["Fi_Ba_Haz", i].Value = DgFactor["Fi_Ba_Takh", i].Value.ToString();
                            //-------------------------------------------------------Calcule_Mablagh_Kol_Radif_In_Cell---------------------------------------------------

                            DgFactor["Mablagh_Kol_Radif", i].Value = double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[i];
                            // The row amount is rebuilt from the discounted price (900 × 2.5 =
                            // 2250), so Mablagh_Kol_Radif, the amount after discount and
                            // M_P_AZ_TK_Haz all hold the net of the row discount. With a zero
                            // quantity this step is skipped, and M_P_AZ_TK_Haz keeps the value it
                            // held before.
                            DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = DgFactor["Mablagh_Kol_Radif", i].Value.ToString();
                            DgFactor["M_P_AZ_TK_Haz", i].Value = DgFactor["Mablagh_Kol_Radif", i].Value.ToString();
                        }
                        //---------------------------------------------------------_________________-----------------------------------------------------
                    }
                    #endregion

                    // Advances to the next row for the normal path.
                    i += 1;
                }
                // The second loop runs only after all rows have their amounts after discount.
                Mablagh = 0; double Mabna_Maliyat;
                Mabna_Maliyat = 0; i = 0;

                // Tax and duty are percentages of each row's amount after discount.
                for (; i < DgFactor.Rows.Count; i++)
                {

                    //-----------------Calculate_Radif_Avarez_maliat
                    Mabna_Maliyat = 0;
                    Mablagh = 0;


                    // Rows flagged MO_Az_KH_Kala get no tax and no duty, and they count toward
                    // neither total.
                    if (!Convert.ToBoolean(DgFactor["MO_Az_KH_Kala", i].Value))
                    {

                        // Tax = MA_Radf_K percent × amount after discount / 100. Example: 9% of
                        // 2250 = 202.5.
                        Mabna_Maliyat = double.Parse(DgFactor["MA_Radf_K", i].Value.ToString().Trim()) * double.Parse(DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value.ToString().Replace(",", "").Trim()) / 100;
                        Mablagh_Maliyat += Mabna_Maliyat;

                        // Duty = AV_Radf_K percent × amount after discount / 100. Example: 3% of
                        // 2250 = 67.5. Mablagh holds this row's duty here.
                        Mablagh = double.Parse(DgFactor["AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value.ToString().Replace(",", "").Trim()) / 100;
                        Mablagh_Avarez += Mablagh;

                    }
                    //-------------------Calculate_Radif
                    DgFactor["Mablagh_Khales_Radif", i].Value = (double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Replace(",", "").Trim()) + Mabna_Maliyat + Mablagh).ToString();
                    // The net row amount just set is M_P_AZ_TK_Haz plus tax plus duty (2250 +
                    // 202.5 + 67.5 = 2520); this cell keeps tax plus duty together, 270.
                    DgFactor["M_AV_Radf_K", i].Value = (Mabna_Maliyat + Mablagh).ToString();

                }
                // The totals are rounded only for display; the rows keep their fractions.
                TMablagh_Maliyat.Text = Math.Round(Mablagh_Maliyat).ToString();
                TMablagh_Avarez.Text = Math.Round(Mablagh_Avarez).ToString();
                // Invoice totals are refreshed only after every row has its net amount.
                Calculate_Factor();
            }
            catch (Exception ex)
            {
                // Discounts are cleared on the row the pass stopped at, then the totals are
                // recomputed from whatever the rows hold.
                DgFactor["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                Calculate_Factor();
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        
    }

        /// <summary>
        /// Keeps each cost row's tax percent and tax amount in step, then refreshes the invoice.
        /// The Old_* arrays hold the last seen amount, percent and tax for each row, so each pass
        /// can tell which of the three the user edited.
        /// </summary>
        private void DGHazine_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Mablagh = 0;
                // When the row count changes, or on first use, all three arrays are rebuilt with
                // zeros, so every row is then compared against 0 rather than its earlier values.
                if (Old_M_Haz_F?.Length != DGHazine.Rows.Count)
                {
                    Array.Resize(ref Old_M_Haz_F, DGHazine.Rows.Count);
                    Array.Resize(ref Old_D_Maliyat_Radif, DGHazine.Rows.Count);
                    Array.Resize(ref Old_M_Maliyat_Radif, DGHazine.Rows.Count);

                    // Mablagh was set to 0 above, so it serves as the fill value.
                    Old_M_Haz_F = Enumerable.Repeat(Mablagh, Old_M_Haz_F.Length).ToArray();
                    Old_D_Maliyat_Radif = Enumerable.Repeat(Mablagh, Old_D_Maliyat_Radif.Length).ToArray();
                    Old_M_Maliyat_Radif = Enumerable.Repeat(Mablagh, Old_M_Maliyat_Radif.Length).ToArray();
                }

                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    if (DGHazine["M_Haz_Fact", i].Value == null || DGHazine["M_Haz_Fact", i].Value.ToString().Trim() == string.Empty)
                        DGHazine["M_Haz_Fact", i].Value = "0";

                    if (DGHazine["Desc_Haz_Fact", i].Value == null || DGHazine["Desc_Haz_Fact", i].Value.ToString().Trim() == "")
                        DGHazine["Desc_Haz_Fact", i].Value = string.Empty;

                    // The last-seen amount is saved before being replaced, for the amount-only
                    // case below.
                    double prev_M_Haz_F = Old_M_Haz_F[i];
                    Old_M_Haz_F[i] = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                    // A changed percent comes first: it sets the tax amount. A zero percent or a
                    // zero cost clears both.
                    if (Old_D_Maliyat_Radif[i] != double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim()))
                    {
                        if (double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim()) == 0 || double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Replace(",", "").Trim()) == 0)
                        {
                            DGHazine["D_Maliyat_Radif", i].Value = "0";
                            DGHazine["M_Maliyat_Radif", i].Value = "0";
                            Old_D_Maliyat_Radif[i] = 0;
                            Old_M_Maliyat_Radif[i] = 0;
                        }
                        else
                        {
                            // The tax is floored to a whole number: 9% of 1234 = 111.06 gives 111.
                            Mablagh = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim()) * double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Replace(",", "").Trim()) / 100;
                            DGHazine["M_Maliyat_Radif", i].Value = Math.Floor(Mablagh).ToString();
                            Old_D_Maliyat_Radif[i] = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim());
                            Old_M_Maliyat_Radif[i] = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim());
                        }
                    }
                    else
                    {
                        // Percent unchanged but tax amount edited: the percent follows, floored,
                        // so 150 on 2000 gives 7.5 and shows 7.
                        if (Old_M_Maliyat_Radif[i] != double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim()))
                        {
                            if (double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim()) == 0 || double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Replace(",", "").Trim()) == 0)
                            {
                                DGHazine["D_Maliyat_Radif", i].Value = "0";
                                DGHazine["M_Maliyat_Radif", i].Value = "0";
                                Old_D_Maliyat_Radif[i] = 0;
                                Old_M_Maliyat_Radif[i] = 0;
                            }
                            else
                            {
                                // The cost is non-zero on this path, so the division is defined.
                                Mablagh = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim());
                                Mablagh = Mablagh * 100 / double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Replace(",", "").Trim());
                                DGHazine["D_Maliyat_Radif", i].Value = Math.Floor(Mablagh).ToString();
                                Old_D_Maliyat_Radif[i] = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim());
                                Old_M_Maliyat_Radif[i] = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim());
                            }
                        }
                        else
                        {
                            // Only the cost amount changed: the tax amount is kept and the percent
                            // is derived again from it. Example: tax 150 with the cost changed to
                            // 3000 gives 5.
                            if (prev_M_Haz_F != double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")))
                            {
                                if (double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim()) == 0 || double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Replace(",", "").Trim()) == 0)
                                {
                                    DGHazine["D_Maliyat_Radif", i].Value = "0";
                                    DGHazine["M_Maliyat_Radif", i].Value = "0";
                                    Old_D_Maliyat_Radif[i] = 0;
                                    Old_M_Maliyat_Radif[i] = 0;
                                }
                                else
                                {
                                    Mablagh = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim());
                                    Mablagh = Mablagh * 100 / double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Replace(",", "").Trim());
                                    DGHazine["D_Maliyat_Radif", i].Value = Math.Floor(Mablagh).ToString();
                                    Old_D_Maliyat_Radif[i] = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim());
                                    Old_M_Maliyat_Radif[i] = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim());
                                }
                            }
                        }
                    }
                }
                // The cost total and the whole invoice are recomputed after every cost edit.
                Calculate_DGEzafat();
            }
            catch (Exception eDGEditHazinee)
            {
                // On error the current cost row is cleared and the totals are recomputed without
                // it.
                DGHazine["M_Haz_Fact", DGHazine.CurrentRow.Index].Value = "0";
                DGHazine["M_Maliyat_Radif", DGHazine.CurrentRow.Index].Value = "0";
                DGHazine["D_Maliyat_Radif", DGHazine.CurrentRow.Index].Value = "0";
                Calculate_DGEzafat();
                FarsiMessageBox.MsgBox.ShowMessage(0, eDGEditHazinee.Message, "خطا", "تایید", "بله", "انصراف"
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Totals the invoice's cost grid into the invoice cost box and refreshes the invoice
        /// totals.
        /// </summary>
        private void Calculate_DGEzafat()
        {
            // Sums the amount cell of every cost row.
            double Hazine = 0;
            for (int r = 0; r < DGHazine.Rows.Count; r++)
                Hazine += Factor_Grid.Cell_Double(DGHazine, "M_Haz_Fact", r);
            // "N0" shows the total with thousands separators and no decimals.
            txtHazine_Factor.Text = Hazine.ToString("N0");
            // Re-runs the full item grid pass, which ends in Calculate_Factor, so the invoice
            // totals are refreshed.
            DgFactor_CellEndEdit(null, null);
        }

        /// <summary>
        /// Sends the saved purchase invoice's SMS to the owner.
        /// </summary>
        private void SmsBoss_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a saved invoice id nothing is sent and no message is shown.
                if (ID_tbl_F_Kh1 <= 0) return;
                Application.UseWaitCursor = true;
                // The invoice number, the second header column and the date of the saved invoice
                // are read for the message.
                DataTable dt = s1_class.select("select N_F_Kh,J_F_Kh,Date_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + ID_tbl_F_Kh1);
                // The counterparty id is parsed from its box; an empty box throws and lands in the
                // catch block.
                SmsEmail_Class obj = new SmsEmail_Class(dt, "Boss", long.Parse(txtID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_F_Kh1, "tbl_F_Kh", "فاکتور خرید", "");
                MsgBox.ShowMessage(0, obj.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The wait cursor is cleared on both the success and the error path.
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// E-mails the saved purchase invoice, printed in the A4 layout, to the owner.
        /// </summary>
        private void EmailBoss1_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a saved invoice can be e-mailed.
                if (ID_tbl_F_Kh1 <= 0) return;
                Application.UseWaitCursor = true;
                // The invoice is selected by a filter text on its id, with 0 as the id argument,
                // in the report print mode.
                DataTable dtPrint = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Report_Print_F", 0, Global_ID_tbl_SalMaly, "and tbl_F_Kh.ID_tbl_F_Kh=" + ID_tbl_F_Kh1, "frmFactor_Kharid");
                // The remaining amount shown on the form is written out in words with the currency
                // word added.
                string Harf = Number_To_Harf_class.num2str(double.Parse(TBagimande.Text.Trim().Replace(",", "")).ToString()) + " ریال";
                // The report is rendered in the Factor_Kharid_A4 layout to a file whose name is
                // returned.
                string FileName = new Reports.Report_To_SendEmail(dtPrint, "چاپ فاکتور خرید", "", Harf, "Factor_Kharid_A4").GetFileName_To_SendEmail().ToString();
                // An empty file name means the report could not be produced; nothing is sent.
                if (FileName == "")
                {
                    Application.UseWaitCursor = false;
                    MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The same report data and the file are handed on for sending.
                SmsEmail_Class obj = new SmsEmail_Class(dtPrint, "Boss", long.Parse(txtID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_F_Kh1, "tbl_F_Kh", "فاکتور خرید", FileName);
                MsgBox.ShowMessage(0, obj.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// محاسبه فاکتور 
        /// </summary>
        private void Calculate_Factor()
        {
            try
            {
                // Any total recompute marks the invoice as not saved.
                Save_Final_Factor = "Not_Saved";

                double MablaghKhales_Factor = 0;
                Mablagh = 0;

                //بازنشانی فاکتور
                txtKol_Tedad_Farei.Text = "0";
                // All totals are reset first, so an empty grid leaves them at 0 and the amount in
                // words empty.
                txtKol_Tedad_Asli.Text = "0";
                txtMablagh_Koll.Text = "0";
                txtJam_Takhfifat.Text = "0";
                TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
                txtMablagh_Khales_Radif.Text = "0";
                TCount_Kol_Mablagh2.Text = "0";
                TBagimande.Text = "0";
                TCount_Kol_Mablagh3.Text = "";


                // With no rows the method stops after the reset.
                if (DgFactor.Rows.Count <= 0) return;

                //محاسبه زیر فاکتور
                txtKol_Tedad_Asli.Text = (from System.Windows.Forms.DataGridViewRow sum in DgFactor.Rows
                                          select double.Parse(sum.Cells["V_Asl"].Value.ToString())).Sum().ToString();

                // txtKol_Tedad_Farei gets the sum of the Tedad column, while txtKol_Tedad_Asli
                // above gets the sum of V_Asl.
                txtKol_Tedad_Farei.Text = (from System.Windows.Forms.DataGridViewRow sum in DgFactor.Rows
                                           select double.Parse(sum.Cells["Tedad"].Value.ToString())).Sum().ToString();

                // Total of the row discount amounts, shown with thousands separators.
                TMablagh_Takhfif_RadifHaye_KalaHa.Text = (from System.Windows.Forms.DataGridViewRow sum in DgFactor.Rows
                                                          select double.Parse(sum.Cells["Takhfif_Radif_Megdar_Kala"].Value.ToString())).Sum().ToString("N0");

                // Sum of the row amounts, which after the item grid pass hold the net of row
                // discounts.
                Mablagh = (from System.Windows.Forms.DataGridViewRow sum in DgFactor.Rows
                           select double.Parse(sum.Cells["Mablagh_Kol_Radif"].Value.ToString())).Sum();

                // Sum of the net rows with tax and duty included; the cash discount is worked out
                // from this figure.
                MablaghKhales_Factor = (from System.Windows.Forms.DataGridViewRow sum in DgFactor.Rows
                                        select double.Parse(sum.Cells["Mablagh_Khales_Radif"].Value.ToString())).Sum();

                // The displayed figures are rounded; the unrounded sum is used in what follows.
                txtMablagh_Khales_Radif.Text = Math.Round(MablaghKhales_Factor).ToString();


                // Mablagh is reused below as scratch for the cash discount.
                txtMablagh_Koll.Text = Math.Round(Mablagh).ToString();

                //محاسبه تخفیف نقدی به صورت درصدی
                if (Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar == "Darsad" && Takhfif_Nagdi_Megdar > 0)
                {
                    // In percent mode Takhfif_Nagdi_Megdar holds a percent on entry and is
                    // replaced by the amount: 10 on a net total of 2520 gives 252.
                    Mablagh = ((MablaghKhales_Factor * Takhfif_Nagdi_Megdar) / 100);
                    Takhfif_Nagdi_Megdar = Math.Round(Mablagh);
                    txtTakhfif_Nagdi_Megdar_Factor.Text = Math.Round(Mablagh).ToString();
                    // The amount just shown is kept as the last-seen cash discount amount.
                    Old_Takhfif_Nagdi_Megdar = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                }

                //محاسبه تخفیف نقدی به صورت مقداری
                if (Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar == "Megdar")
                {
                    // An amount larger than the net total is refused: both boxes and the value are
                    // cleared and a warning is shown.
                    if (Takhfif_Nagdi_Megdar > MablaghKhales_Factor)
                    {
                        txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
                        txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
                        Takhfif_Nagdi_Megdar = 0;
                        Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تخفیف نقدی اعمال شده نباید بیشتر از مبلغ فاکتور باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                    else
                    {
                        // For an amount strictly between 0 and the net total the percent is shown;
                        // an amount equal to the net total leaves the percent box unchanged.
                        if (Takhfif_Nagdi_Megdar > 0 && Takhfif_Nagdi_Megdar < MablaghKhales_Factor)
                        {
                            // Example: 252 of 2520 gives 10, shown as "10".
                            Mablagh = (Takhfif_Nagdi_Megdar * 100) / MablaghKhales_Factor;
                            // Cut at '/' to at most two decimal digits, as for row discounts; the
                            // last-seen percent is stored only when a fraction part exists.
                            string[] Csplit = Mablagh.ToString().Split('/');
                            txtTakhfif_Nagdi_Darsad_Factor.Text = Csplit[0];
                            if (Csplit.Length > 1)
                            {
                                if (Csplit[1].Length >= 2) txtTakhfif_Nagdi_Darsad_Factor.Text += "/" + Csplit[1].Substring(0, 2);
                                else txtTakhfif_Nagdi_Darsad_Factor.Text += "/" + Csplit[1];
                                Old_Takhfif_Nagdi_Darsad = double.Parse(txtTakhfif_Nagdi_Darsad_Factor.Text.Trim().Replace(",", ""));
                            }
                        }
                    }
                }
                // Whatever happened above, the mode ends as amount, so a percent given once
                // becomes a fixed amount and later recomputes keep that amount.
                Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";

                //محاسبه زیر فاکتور نهایی
                MablaghKhales_Factor -= Takhfif_Nagdi_Megdar;
                // Total discounts = sum of row discounts + the cash discount amount in its box.
                txtJam_Takhfifat.Text = (double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""))).ToString();
                // Final payable = net total − cash discount. Example: 2520 − 252 = 2268.
                TCount_Kol_Mablagh2.Text = Math.Round(MablaghKhales_Factor).ToString();

                // Remaining = final payable − Old_Mablagh_Pardakht_Factor: 2268 − 1000 paid leaves
                // 1268.
                TBagimande.Text = Math.Round(MablaghKhales_Factor - Old_Mablagh_Pardakht_Factor).ToString();

                // The rounded final amount is written out in words with the currency word.
                TCount_Kol_Mablagh3.Text = Number_To_Harf_class.num2str(Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Replace(",", "").Trim())).ToString());
                TCount_Kol_Mablagh3.Text += " ریال";

            }
            catch (Exception exception)
            {
                // On error the scratch amount is cleared and the totals stay as far as they were
                // filled.
                Mablagh = 0;
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

    }
}
