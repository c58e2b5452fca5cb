/*
 * Runs the checks and sums the sales return form needs around a save: it removes an invoice line,
 * shows an item's figures for its store, totals the cost grid by payer, checks stock in two ways,
 * works out the marketer's commission and proposes the next return number. Several methods store
 * query results in the form's dtSearch table, and the first stock check uses the form field i as
 * its outer loop index. Grid changes end with a call to DgFactor_CellEndEdit with null arguments,
 * which recomputes the invoice totals. The stock checks read each line's quantity from
 * Tedad_Radif_Str by row index, so that array needs an entry for every grid row.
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
    public partial class frmBargasht_AZ_Forosh : Form
    {
        /// <summary>
        /// Removes the line (the last remaining line is blanked) and refreshes the totals.
        /// </summary>
        private void DG_Dell_Rows(int Row_Index)
        {
            Factor_Grid.Delete_Row(DgFactor, Row_Index);
            // Calling the end-of-edit handler with null arguments makes it a plain recalculation,
            // so the invoice totals drop the removed line.
            DgFactor_CellEndEdit(null, null);
        }

        /// <summary>
        /// Shows the item's figures in the boxes under the grid, for the current line's store.
        /// </summary>
        private void Show_Seleted_Rows_Information(long ID_tbl_Kala)
        {
            try
            {
                // The store stays 0 when there is no current line, when its store cell is empty or
                // when the cell does not hold a whole number; TryParse also writes 0 when it
                // fails.
                int ID_tbl_Anbar = 0;
                if (DgFactor.CurrentRow != null && DgFactor["ID_tbl_Anbar", DgFactor.CurrentRow.Index].Value != null)
                    int.TryParse(DgFactor["ID_tbl_Anbar", DgFactor.CurrentRow.Index].Value.ToString(), out ID_tbl_Anbar);
                Factor_Grid.Show_Kala_Information(ID_tbl_Kala, ID_tbl_Anbar, "frmBargasht_AZ_Forosh", T1, T2, T3, T4, T5, T6, T7);
            }
            catch (Exception ex)
            {
                // Failures are shown as a warning and not rethrown, so the form stays open.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Totals the cost grid by who pays: rows ticked P_Sh go to the company's cost and tax
        /// labels, rows ticked P_User to the customer's, and a row with neither counts for no one.
        /// The invoice totals are then refreshed, since the customer's share is charged on the
        /// invoice.
        /// </summary>
        private void Calculate_DGEzafat()
        {
            double Hazine_ByCompany = 0, Maliyat_ByCompany = 0, Hazine_ByCustomer = 0, Maliyat_ByCustomer = 0;
            for (int r = 0; r < DGHazine.Rows.Count; r++)
            {
                double Mbg = 0, Maliyat = 0;
                // Amounts may carry thousands commas, which are stripped first; an empty or
                // unparsable cell counts as 0.
                if (DGHazine["M_Haz_Fact", r].Value != null) double.TryParse(DGHazine["M_Haz_Fact", r].Value.ToString().Trim().Replace(",", ""), out Mbg);
                if (DGHazine["M_Maliyat_Radif", r].Value != null) double.TryParse(DGHazine["M_Maliyat_Radif", r].Value.ToString().Trim().Replace(",", ""), out Maliyat);
                // Convert.ToBoolean needs the cell text to be True or False. Because of the
                // else-if, a row ticked both ways is the company's. Example: row one 1,000 with
                // tax 90 ticked P_Sh and row two 2,000 with tax 180 ticked P_User give company
                // 1,000/90 and customer 2,000/180.
                if (DGHazine["P_Sh_Haz_Fact", r].Value != null && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", r].Value.ToString()))
                {
                    Hazine_ByCompany += Mbg;
                    Maliyat_ByCompany += Maliyat;
                }
                else if (DGHazine["P_User_Haz_Fact", r].Value != null && Convert.ToBoolean(DGHazine["P_User_Haz_Fact", r].Value.ToString()))
                {
                    Hazine_ByCustomer += Mbg;
                    Maliyat_ByCustomer += Maliyat;
                }
            }
            // N0 rounds each sum to whole units and adds group separators.
            txtHazine_ByCompany.Text = Hazine_ByCompany.ToString("N0");
            txtMaliyat_Hazine_ByCompany.Text = Maliyat_ByCompany.ToString("N0");
            txtHazine_ByCustomer.Text = Hazine_ByCustomer.ToString("N0");
            txtMaliyat_Hazine_ByCustomer.Text = Maliyat_ByCustomer.ToString("N0");
            DgFactor_CellEndEdit(null, null);
        }

        /// <summary>
        /// For every invoice line, checks that the line's store holds enough of its item, first up
        /// to the invoice date and then over the whole fiscal year. Returns false as soon as a line
        /// fails or the user stops, and true when all lines pass. Lines of the same item and store
        /// are totalled together, and each such line repeats the check with the same total, so the
        /// question can appear once per line.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber()
        {
            try
            {
                // The loop index is the form field i, not a local, so after the call it holds the
                // row count or the row where the check stopped.
                this.i = 0;
                while (this.i < this.DgFactor.Rows.Count)
                {
                    // totalQuantity collects the quantity to test for this line's item and store.
                    // editedRowIds collects, comma-separated, the tbl_F_Aglm ids of saved lines
                    // that were counted in full, for the year check below.
                    double totalQuantity = 0.0;
                    string editedRowIds = "";
                    for (int index = 0; index < this.DgFactor.Rows.Count; ++index)
                    {
                        // Each cell parsed here must hold a number; a null or empty cell throws,
                        // and the catch then fails the whole check.
                        if (long.Parse(this.DgFactor["ID_tbl_Kala", index].Value.ToString().Trim()) == long.Parse(this.DgFactor["ID_tbl_Kala", this.i].Value.ToString().Trim()) && int.Parse(this.DgFactor["ID_tbl_Anbar", index].Value.ToString().Trim()) == int.Parse(this.DgFactor["ID_tbl_Anbar", this.i].Value.ToString().Trim()))
                        {
                            // When a saved invoice is loaded and Check_Date_IS_Lower_Or_No returns
                            // false for the current date against its Dt_F, each matching line
                            // counts in full. Its saved line id is recorded while
                            // Save_Factor_For_Suspending is "no".
                            if (this.dtOld_Factor.Rows.Count > 0 && !this.Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(this.txtDate_Factor.Text, this.dtOld_Factor.Rows[0]["Dt_F"].ToString()))
                            {
                                totalQuantity += this.Tedad_Radif_Str[index];
                                // A comma goes in only when the list already has an id, so saved
                                // ids 12 and 15 give "12,15".
                                if (index > 0 && editedRowIds.Length > 0 && long.Parse(this.DgFactor["ID_tbl_F_Aglm", index].Value.ToString().Trim()) > 0L && this.Save_Factor_For_Suspending == "no")
                                    editedRowIds += ",";
                                if (long.Parse(this.DgFactor["ID_tbl_F_Aglm", index].Value.ToString().Trim()) > 0L && this.Save_Factor_For_Suspending == "no")
                                    editedRowIds += this.DgFactor["ID_tbl_F_Aglm", index].Value.ToString();
                            }
                            else if (long.Parse(this.DgFactor["ID_tbl_F_Aglm", index].Value.ToString().Trim()) > 0L && this.Save_Factor_For_Suspending == "no")
                            {
                                // Otherwise a saved line, while Save_Factor_For_Suspending is
                                // "no", counts only its change from the quantity stored in
                                // tbl_F_Aglm: stored 5 and now 8 adds 3, now 2 subtracts 3,
                                // unchanged adds nothing. New lines, and all lines in the other
                                // state, count in full.
                                this.dtSearch1 = this.Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(this.DgFactor["ID_tbl_F_Aglm", index].Value.ToString().Trim()).ToString());
                                if (this.Tedad_Radif_Str[index] > double.Parse(this.dtSearch1.Rows[0]["Tedad"].ToString()))
                                {
                                    totalQuantity += this.Tedad_Radif_Str[index] - double.Parse(this.dtSearch1.Rows[0]["Tedad"].ToString());
                                }
                                else
                                {
                                    if (this.Tedad_Radif_Str[index] < double.Parse(this.dtSearch1.Rows[0]["Tedad"].ToString()))
                                        totalQuantity -= double.Parse(this.dtSearch1.Rows[0]["Tedad"].ToString()) - this.Tedad_Radif_Str[index];
                                }
                            }
                            else
                                totalQuantity += this.Tedad_Radif_Str[index];
                        }
                    }
                    // The range runs from the fiscal year's start to the invoice date, and only
                    // the typed date has its quotes doubled. The "@frmFactor_Forosh" suffix
                    // travels in the same argument as the range.
                    string dateRange = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + this.txtDate_Factor.Text.Replace("'", "''") + "'";
                    // The result's first row must carry Mnd_Kala and Alw_To_Mnus; with no row,
                    // Rows[0] throws and the check fails through the catch.
                    this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(this.DgFactor["ID_tbl_Kala", this.i].Value.ToString().Trim()), int.Parse(this.DgFactor["ID_tbl_Anbar", this.i].Value.ToString().Trim()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", dateRange + "@frmFactor_Forosh");
                    bool skipYearCheck = false;
                    // A shortfall is handled in this order: chkIsHavale forbids it outright, then
                    // an item without Alw_To_Mnus forbids it, and only then is the user asked.
                    if (totalQuantity > double.Parse(this.dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        string message;
                        if (this.chkIsHavale.Checked)
                        {
                            message = " موجودی کالای " + this.DgFactor["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                            message = message + " تا تاریخ فاکتور جاری : " + this.txtDate_Factor.Text + Environment.NewLine;
                            message = message + " جهت فروش و خروج از انبار کمتر می باشد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (!Convert.ToBoolean(this.dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            message = " موجودی کالای " + this.DgFactor["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                            message = message + " تا تاریخ فاکتور جاری : " + this.txtDate_Factor.Text + Environment.NewLine;
                            message = message + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        message = " موجودی کالای " + this.DgFactor["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                        message = message + " تا تاریخ فاکتور جاری : " + this.txtDate_Factor.Text + Environment.NewLine;
                        message = message + "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                        message = message + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                        DialogResult dialogResult = FarsiMessageBox.MsgBox.ShowMessage(0, message, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // A Yes result ends the check with false. A No result accepts the
                        // shortfall and also skips the year check for this line. Any other result
                        // goes on to the year check.
                        if (dialogResult == DialogResult.Yes)
                            return false;
                        if (dialogResult == DialogResult.No)
                            skipYearCheck = true;
                    }
                    if (!skipYearCheck)
                    {
                        // The second test covers the whole fiscal year. When saved line ids were
                        // recorded, Mnd_Kala_WhenEdit gets them with the table name tbl_FF;
                        // otherwise the plain balance is read.
                        string yearRange = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + ClassLayer.GlobalVars.Global_EndDate_SalMaly + "'";
                        this.dtSearch = !(editedRowIds.Length > 0) ? ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(this.DgFactor["ID_tbl_Kala", this.i].Value.ToString().Trim()), int.Parse(this.DgFactor["ID_tbl_Anbar", this.i].Value.ToString().Trim()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", yearRange + "@frmFactor_Forosh") : ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_WhenEdit("Proc_Mnd_Kala_WhenEdit1", editedRowIds, "tbl_FF", long.Parse(this.DgFactor["ID_tbl_Kala", this.i].Value.ToString().Trim()), int.Parse(this.DgFactor["ID_tbl_Anbar", this.i].Value.ToString().Trim()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", yearRange + "@frmFactor_Forosh");
                        if (totalQuantity > double.Parse(this.dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            string message;
                            if (this.chkIsHavale.Checked)
                            {
                                message = " موجودی کالای " + this.DgFactor["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                                message = message + "در حالت کلی" + Environment.NewLine;
                                message = message + " جهت فروش و خروج از انبار کمتر می باشد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (!Convert.ToBoolean(this.dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                message = " موجودی کالای " + this.DgFactor["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                                message = message + "در حالت کلی" + Environment.NewLine;
                                message = message + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            message = " موجودی کالای " + this.DgFactor["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                            message = message + "در حالت کلی" + Environment.NewLine;
                            message = message + "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                            message = message + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult dialogResult = FarsiMessageBox.MsgBox.ShowMessage(0, message, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // Here only Yes stops the check; any other answer lets the line pass.
                            if (dialogResult == DialogResult.Yes)
                                return false;
                        }
                    }
                    ++this.i;
                }
                // Reached only when every line passed both tests or the user went on.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including an unparsable cell or an empty result, is shown and
                // counts as a failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Stock check by receipt and issue documents (the chkMnd_Kala_From_Rasid_Havale
        /// setting): for each item and store the quantity on the invoice is set against the
        /// Proc_Mnd_Kala1 balance up to the invoice date, then over the whole fiscal year. A
        /// shortfall stops the save unless the item may go negative and the user goes on.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1()
        {
            try
            {
                // Each line repeats the test for its item and store, so several lines of one item
                // and store can each raise the question.
                for (int q = 0; q < DgFactor.Rows.Count; q++)
                {
                    double Tedad_Kol = 0;
                    // Item and store cells are compared as trimmed text, not as numbers, so "5"
                    // and "05" count as different; a null cell throws and fails through the catch.
                    for (int z = 0; z < DgFactor.Rows.Count; z++)
                        if (DgFactor["ID_tbl_Kala", z].Value.ToString().Trim() == DgFactor["ID_tbl_Kala", q].Value.ToString().Trim()
                            && DgFactor["ID_tbl_Anbar", z].Value.ToString().Trim() == DgFactor["ID_tbl_Anbar", q].Value.ToString().Trim())
                            Tedad_Kol += Tedad_Radif_Str[z];
                    // Ranges[0] ends at the invoice date and Ranges[1] at the fiscal year's end;
                    // Titles names each range in the message, and k walks them in that order.
                    string[] Ranges = { "'" + Global_BeginDate_SalMaly + "' AND '" + txtDate_Factor.Text.Replace("'", "''") + "'", "'" + Global_BeginDate_SalMaly + "' AND '" + Global_EndDate_SalMaly + "'" };
                    string[] Titles = { " تا تاریخ فاکتور جاری : " + txtDate_Factor.Text, " در حالت کلی " };
                    for (int k = 0; k < 2; k++)
                    {
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(DgFactor["ID_tbl_Kala", q].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", q].Value.ToString().Trim()), Global_ID_tbl_SalMaly, "One_To_Date", Ranges[k] + "@frmFactor_Forosh");
                        // A range where the balance covers the total moves straight on to the next
                        // range.
                        if (Tedad_Kol <= double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString())) continue;
                        string S = " موجودی کالای " + DgFactor["Name_Kala", q].Value.ToString().Trim() + Environment.NewLine + Titles[k] + Environment.NewLine;
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            MsgBox.ShowMessage(0, S + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // As in the check above, a Yes result stops with false.
                        if (MsgBox.ShowMessage(0, S + "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine + "آیا مایل به ادامه عملیات می باشید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                            return false;
                        // After any other answer the loop breaks, so a shortfall up to the invoice
                        // date that the user accepts leaves the year range untested for this line.
                        break;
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
         /// Sets txtPorsant_Bzy to the marketer's commission on the invoice total in
         /// txtMablagh_Koll, using the marketer's settings in tbl_Bzy, and keeps that total in the
         /// form field Mablagh. It leaves 0 when no marketer is set, the total is not positive,
         /// State_Pors is off or Type_Mohasebe_Porsant_Bzy is 1.
         /// </summary>
         void Mohasebe_Darsad_Forosh_Bazaryab()
         {
            double Pdsh_Bzy = 0;
             try
             {
                 txtPorsant_Bzy.Text = "0";
                 // Empty text, "0" and any text that parses to 0 all mean no marketer; non-numeric
                 // text throws and ends in the catch with 0.
                 if (txtID_tbl_TarafHesab_Bzy.Text.Trim() == "" || txtID_tbl_TarafHesab_Bzy.Text.Trim() == "0" || long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) == 0)
                     return;
                 bool FlagSagf = false;
                 double Result = 0;
                 double Porsant_Bzyab = 0;
                 // The total is read without its commas; text that does not parse throws and the
                 // commission stays 0.
                 Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                 if (Mablagh <= 0)
                 {
                     txtPorsant_Bzy.Text = "0";
                     return;
                 }
                 dtSearch = Tarafhesab_class.select(
                                     @"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,Type_Mohasebe_Porsant_Bzy,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()));
                 // These two early returns keep the 0 written above.
                 if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString())) return;
                 if (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 1)
                     return;
 
                 // Tier 2 is tried first when enabled: a total above A2_MB_S_Bzy and up to
                 // T2_MB_S_Bzy earns D_F2_Bzy percent, and otherwise tier 1 is tried with A1, T1
                 // and D_F1. Lower bounds are exclusive and upper bounds inclusive. Example: A2
                 // 1,000,000, T2 5,000,000, D_F2 3 and a total of 3,000,000 give 90,000.
                 if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                 {
                     if (Mablagh > (double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString())) && Mablagh <= (double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString())))
                     {
                         // Math.Round rounds halves to the even whole number, so 12,500.5 gives
                         // 12,500 and 12,501.5 gives 12,502.
                         Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()))) / 100;
                         Porsant_Bzyab += Math.Round(Result);
                         FlagSagf = true;
                     }
                     else
                     {
                         if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                         {
                             if (Mablagh > (double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())) && Mablagh <= (double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString())))
                             {
                                 Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()))) / 100;
                                 Porsant_Bzyab += Math.Round(Result);
                                 FlagSagf = true;
                             }
                         }
                     }
                 }
                 else
                 {
                     if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                     {
                         if (Mablagh > (double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())) && Mablagh <= (double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString())))
                         {
                             Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()))) / 100;
                             Porsant_Bzyab += Math.Round(Result);
                             FlagSagf = true;
                         }
                     }
                 }
                 // A total above T2 that matched no tier still earns the tier 2 rate when tier 2
                 // is enabled: with the figures above, 6,000,000 gives 180,000.
                 if (!FlagSagf && Mablagh > (double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString())) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                 {
                     Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()))) / 100;
                     Porsant_Bzyab += Math.Round(Result);
                     FlagSagf = true;
                 }
                 // The bonus is reset on every run so that an earlier invoice's bonus is not
                 // carried over. It is stored on factor_Bargasht_AZ_Forosh_class as well as being added to the
                 // commission.
                 Pdsh_Bzy = 0;
                 // The fixed bonus Mblgh_PAD_Bzy is added whenever chk_PAD is set and the total is
                 // above T2_MB_S_Bzy, whether tier 2 is enabled or not.
                 if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                 {
                     if (Mablagh > (double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString())))
                     {
                         Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                     }
                 }
                 Porsant_Bzyab += Pdsh_Bzy;
                 // The sum is written without formatting, so it has no group separators.
                 txtPorsant_Bzy.Text = Porsant_Bzyab.ToString();
             }
             catch (Exception ex)
             {
                 // Any failure, such as a missing tbl_Bzy row, sets the commission to 0 and shows
                 // the message.
                 txtPorsant_Bzy.Text = "0";
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }

         /// <summary>
         /// Proposes the next return number for the current fiscal year as the last number plus
         /// one. For example, 41 gives 42. If there are no invoices yet, or the last number is
         /// empty, the proposal is 1.
         /// </summary>
         void Create_Number_Factor()
         {
             try
             {
                 // MAX over this fiscal year's returns gives one row whose value is DBNull when
                 // the year has no returns, and DBNull's text is empty, which the test below turns
                 // into 1.
                 dtSearch = factor_Bargasht_AZ_Forosh_class.select("select MAX(N_FBB) AS Last_N_F from tbl_FBB where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
 
                 if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_F"].ToString() != "")
                     cmbNumber_Factor.Text = (long.Parse(dtSearch.Rows[0]["Last_N_F"].ToString()) + 1).ToString();
                 else
                     cmbNumber_Factor.Text = ("1");
                 // Focus moves to the customer box, so a new return starts with its customer.
                 cmbTarafHesab_Factor.Focus();
             }
             catch (Exception ex)
             {
                 // On failure the number box keeps its previous text.
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }

    }
}
