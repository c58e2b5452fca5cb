/*
 * Prints the purchase invoice selected in dgKharid in one of several report layouts, renumbers all
 * invoices of the current fiscal year, refreshes the invoice tab's totals, prints the filtered
 * invoice list and sets the button states of a second tab. The methods share the form field
 * dtSearch as a scratch result table, so each query overwrites the previous one. IDs and dates are
 * read from dgKharid's current row. Updates go through shared helper objects (factor_Kharid_class,
 * s1_class, s2_class, Pa_class): each call sets the helper's underscore-prefixed properties first
 * and then calls its Update method, so the order of those lines matters. Errors are caught per
 * handler and shown in a FarsiMessageBox instead of being rethrown.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Factor;
using EvlaLix.Reports;
using ClassLayer.Amaliyat_Maly_Class;
using EvlaLix.Amaliyat_Maly;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        /// <summary>
        /// Builds the print data for the current dgKharid row and opens the report layout chosen by
        /// indexx (1 to 12). Values 1 to 8 print the invoice and then mark it printed. Values 9 and
        /// 10 print a record from tbl_Barname, and 11 and 12 print the count-only layouts. Any
        /// other value runs the queries but opens no report.
        /// </summary>
        void Print_Kharid(int indexx)
        {

            try
            {
                if (dgKharid.Rows.Count > 0)
                {
                    // Rows whose ID_tbl_F_Kh is zero or negative are skipped silently. A null
                    // CurrentRow or a non-numeric ID throws, and the catch block below handles it.
                    if (long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        string Malhazir = "", person_mand_befor = "";

                        // The setting is read from row 0 of dtSettings as a string.
                        // Convert.ToBoolean accepts only "True" or "False" in any case, so any
                        // other value throws into the catch.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            // Asks Proc_Mnd_TarafHesab for the party's overall balance using the
                            // party ID from the current row. When no row comes back, Malhazir
                            // stays empty.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(dgKharid["ID_tbl_TarafHesab_dgKharid", dgKharid.CurrentRow.Index].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "Factor_Zayeat_List");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The balance is reformatted with thousands separators and no
                                // decimals. For example, "1234567.4" becomes "1,234,567" and is
                                // then prefixed with a label and followed by Type_Mnd.
                                Malhazir = (double.Parse(dtSearch.Rows[0]["Mnd"].ToString())).ToString("#,0");
                                Malhazir = "مانده کلی طرفحساب :" + Malhazir + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            string where_define;

                            // The first condition group limits the balance to entries dated on or
                            // before this invoice's date for the same party. Quotes in the date
                            // are doubled so they stay inside the N'...' literal.
                            where_define = "AND(Date_S1<=N'" + dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value.ToString().Replace("'", "''") + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dgKharid["ID_tbl_TarafHesab_dgKharid", dgKharid.CurrentRow.Index].Value.ToString() + ")";
                            // A second group is appended after an '@' separator. It repeats the
                            // date and party filter and also restricts tbl_S2 rows to those
                            // created by this tbl_F_Kh record. Both groups travel to the procedure
                            // as one string.
                            where_define = where_define + @"@AND(Date_S1<=N'" + dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value.ToString().Replace("'", "''") + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dgKharid["ID_tbl_TarafHesab_dgKharid", dgKharid.CurrentRow.Index].Value.ToString() + ")AND(tbl_S2.Created_By_Tb_N_S2='tbl_F_Kh')AND(tbl_S2.Created_By_Tb_I_S2=" + dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString() + ")";

                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly, where_define, "Factor_Zayeat_List");

                            // where_define is reused to hold the result text. Clearing it here
                            // means an empty result leaves person_mand_befor as "".
                            where_define = "";
                            if (dtSearch.Rows.Count > 0)
                            {
                                where_define = (double.Parse(dtSearch.Rows[0]["Mnd"].ToString())).ToString("#,0");
                                where_define = "مانده از قبل طرفحساب :" + where_define + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();

                            }
                            person_mand_befor = where_define;
                        }
                        // The result always contains '@', even when both settings are off. With
                        // both off it is just "@"; with only the first setting on it is "<overall
                        // text>@".
                        Malhazir = Malhazir + "@" + person_mand_befor;
                        // Loads the invoice print data filtered to this one ID. Layouts 1 to 8, 11
                        // and 12 use this table; 9 and 10 replace it with their own query.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Report_Print_F", long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "and tbl_F_Kh.ID_tbl_F_Kh=" + dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString(), "frmFactor_Kharid");

                        // Layouts 1 to 3 also pass a second text holding two amounts written out
                        // in words, J_F_Kh first and BAG_F_Kh second. Only the report file name
                        // differs between these three branches.
                        if (indexx == 1)
                        {
                            // textBox1 is used as a scratch buffer for the conversion. If the
                            // query returned no rows, Rows[0] throws and the catch shows the
                            // message, so no report opens and nothing is marked printed.
                            textBox1.Text = dtSearch.Rows[0]["J_F_Kh"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";

                            // '*' separates the two worded amounts. The text passed on has the
                            // form "<J_F_Kh in words> ریال*<BAG_F_Kh in words> ریال".
                            string aa = textBox1.Text + "*";
                            textBox1.Text = dtSearch.Rows[0]["BAG_F_Kh"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";

                            aa += textBox1.Text;

                            // ShowDialog blocks until the report window closes, so the printed
                            // flag below is written only after the user closes the report.
                            new frmReport_Factor(dtSearch, "چاپ فاکتور خرید", Malhazir, aa, "Factor_Kharid_A4").ShowDialog();
                            // The printed status and the invoice ID must both be set before
                            // Update_IS_Printed_Factor runs, because the update reads them from
                            // factor_Kharid_class.
                            factor_Kharid_class._IS_PR = "چاپ شده";
                            factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString());
                            factor_Kharid_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 2)
                        {
                            textBox1.Text = dtSearch.Rows[0]["J_F_Kh"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            string bb = textBox1.Text + "*";
                            textBox1.Text = dtSearch.Rows[0]["BAG_F_Kh"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";

                            bb += textBox1.Text;
                            new frmReport_Factor(dtSearch, "چاپ فاکتور خرید", Malhazir, bb, "Factor_Kharid_A4_1").ShowDialog();
                            factor_Kharid_class._IS_PR = "چاپ شده";
                            factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString());
                            factor_Kharid_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 3)
                        {
                            textBox1.Text = dtSearch.Rows[0]["J_F_Kh"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            string cc = textBox1.Text + "*";
                            textBox1.Text = dtSearch.Rows[0]["BAG_F_Kh"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";

                            cc += textBox1.Text;
                            new frmReport_Factor(dtSearch, "چاپ فاکتور خرید", Malhazir, cc, "Factor_Kharid_A5").ShowDialog();
                            factor_Kharid_class._IS_PR = "چاپ شده";
                            factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString());
                            factor_Kharid_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 4)
                        {
                            // Layouts 4 to 8 pass an empty string in place of the amounts-in-words
                            // text. Otherwise they follow the same print-then-mark sequence.
                            new frmReport_Factor(dtSearch, "چاپ فاکتور خرید", Malhazir, "", "Factor_Kharid_A5_1").ShowDialog();
                            factor_Kharid_class._IS_PR = "چاپ شده";
                            factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString());
                            factor_Kharid_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 5)
                        {
                            new frmReport_Factor(dtSearch, "چاپ فاکتور خرید", Malhazir, "", "Factor_Kharid_A5_Amody").ShowDialog();
                            factor_Kharid_class._IS_PR = "چاپ شده";
                            factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString());
                            factor_Kharid_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 6)
                        {
                            new frmReport_Factor(dtSearch, "چاپ فاکتور خرید", Malhazir, "", "Factor_Kharid_A4_Arz").ShowDialog();
                            factor_Kharid_class._IS_PR = "چاپ شده";
                            factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString());
                            factor_Kharid_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 7)
                        {
                            new frmReport_Factor(dtSearch, "چاپ فاکتور خرید", Malhazir, "", "Factor_Kharid_A5_Arz").ShowDialog();
                            factor_Kharid_class._IS_PR = "چاپ شده";
                            factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString());
                            factor_Kharid_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 8)
                        {
                            new frmReport_Factor(dtSearch, "چاپ فاکتور خرید", Malhazir, "", "Factor_Kharid_A4_Arz_Riyal").ShowDialog();
                            factor_Kharid_class._IS_PR = "چاپ شده";
                            factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString());
                            factor_Kharid_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 9)
                        {
                            // Replaces dtSearch with the tbl_Barname rows linked to this tbl_F_Kh
                            // ID. The report opens only if such rows exist, and these layouts do
                            // not update the printed flag. Layout 10 runs the same query with a
                            // different report file.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Barname", "Print_Barname1", 0, GlobalVars.Global_ID_tbl_SalMaly, "and tbl_Barname.Type_tbl_F=N'tbl_F_Kh' and ID_tbl_F=" + long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()), "frmFactor_Forosh");
                            if (dtSearch.Rows.Count > 0)
                                new frmReport_Factor(dtSearch, "چاپ بارنامه", "", "", "BarnameKh1").ShowDialog();
                        }
                        else if (indexx == 10)
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Barname", "Print_Barname1", 0, GlobalVars.Global_ID_tbl_SalMaly, "and tbl_Barname.Type_tbl_F=N'tbl_F_Kh' and ID_tbl_F=" + long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()), "frmFactor_Forosh");
                            if (dtSearch.Rows.Count > 0)
                                new frmReport_Factor(dtSearch, "چاپ بارنامه", "", "", "BarnameKh2").ShowDialog();
                        }
                        else if (indexx == 11)
                        {
                            if (dtSearch.Rows.Count > 0)
                                new frmReport_Factor(dtSearch, "چاپ تعدادی رسید انبار A5", "", "", "Factor_Kharid_Tedad_A5").ShowDialog();
                        }
                        else if (indexx == 12)
                        {
                            if (dtSearch.Rows.Count > 0)
                                new frmReport_Factor(dtSearch, "چاپ تعدادی رسید انبار A4", "", "", "Factor_Kharid_Tedad_A4").ShowDialog();
                        }
                    }

                }
            }
            catch (Exception err)
            {
                // Every failure in the method ends here, including parse errors, missing rows and
                // database errors. Only the exception message is shown.
                FarsiMessageBox.MsgBox.ShowMessage(0, err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        //چاپ لیست خرید

        private void p_Print_kh1_Click(object sender, EventArgs e)
        {
            // Each p_Print_khN handler passes its own N to Print_Kharid, so menu item N opens
            // layout N.
            Print_Kharid(1);
        }
        private void p_Print_kh2_Click(object sender, EventArgs e)
        {
            Print_Kharid(2);

        }
        private void p_Print_kh3_Click(object sender, EventArgs e)
        {
            Print_Kharid(3);

        }
        private void p_Print_kh4_Click(object sender, EventArgs e)
        {
            Print_Kharid(4);

        }
        private void p_Print_kh5_Click(object sender, EventArgs e)
        {
            Print_Kharid(5);
        }
        private void p_Print_kh6_Click(object sender, EventArgs e)
        {
            Print_Kharid(6);
        }
        private void p_Print_kh7_Click(object sender, EventArgs e)
        {
            Print_Kharid(7);
        }
        private void p_Print_kh8_Click(object sender, EventArgs e)
        {
            Print_Kharid(8);
        }
        private void p_Print_kh9_Click(object sender, EventArgs e)
        {
            Print_Kharid(9);
        }
        private void p_Print_kh10_Click(object sender, EventArgs e)
        {
            Print_Kharid(10);
        }
        private void p_Print_kh11_Click(object sender, EventArgs e)
        {
            Print_Kharid(11);
        }
        private void p_Print_kh12_Click(object sender, EventArgs e)
        {
            Print_Kharid(12);
        }
        private void btnView_Sanad_Kharid_Click(object sender, EventArgs e)
        {
            // Opens frmSanad for the ID_tbl_S1 stored on the current row. An empty grid does
            // nothing.
            if (dgKharid.Rows.Count > 0)
            {
                new frmSanad(long.Parse(dgKharid["ID_tbl_S1_dgKharid", dgKharid.CurrentRow.Index].Value.ToString()), "frmFactor_Kharid", "").ShowDialog();
            }
        }

        private void btnReconting_Kharid_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation before renumbering. ShowMessage receives the button
                // caption strings along with MessageBoxButtons.YesNo.
                DialogResult qq = FarsiMessageBox.MsgBox.ShowMessage(0, "شماره گذاری مجدد فاکتورهای خرید صورت می گیرد، آیا ادامه می دهید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (qq == DialogResult.No)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Loads every tbl_F_Kh row of the current fiscal year joined to its tbl_S1
                    // row, sorted by Date_F_Kh ascending. The earliest date receives number 1.
                    // Rows with equal dates have no tie-breaker, so their relative order is not
                    // fixed by this query.
                    dtSearch = s1_class.select(@"select ID_tbl_F_Kh,Type_Kharid,ID_tbl_PA,ID_tbl_G1,tbl_S1.ID_tbl_S1,Desc_S1 from tbl_F_Kh 
                                                inner join tbl_S1 on tbl_F_Kh.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                where tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "  and tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by Date_F_Kh asc");

                    // Tedad_F is the new number for the current row and goes up by one per row.
                    // Row i of dtSearch therefore gets i + 1, for example the third row gets 3.
                    long Tedad_F = 1;
                    string serial_factor = "";
                    int index = 0, ii = 0;
                    #region S1
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        //شماره گدناری مجدد فاکتور
                        factor_Kharid_class._N_F_Kh = Tedad_F;
                        // Number and ID are set before Update_Number, which takes both from
                        // factor_Kharid_class.
                        factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dtSearch.Rows[i]["ID_tbl_F_Kh"].ToString());
                        factor_Kharid_class.Update_Number();

                        //شماره گدناری مجدد سند
                        index = dtSearch.Rows[i]["Desc_S1"].ToString().IndexOf("-");
                        // If the description is blank or contains no '-', a fresh text is built
                        // from the new number alone. Otherwise the text after the first '-' is
                        // kept as a suffix after the new number.
                        if (dtSearch.Rows[i]["Desc_S1"].ToString().Trim() == "" || index < 0)
                        {
                            if (dtSearch.Rows[i]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                                s1_class._Desc_S1 = " از بابت فاکتور خرید داخلی به شماره " + Tedad_F.ToString();
                            else
                                s1_class._Desc_S1 = " از بابت فاکتور خرید وارداتی به شماره " + Tedad_F.ToString();
                        }
                        else
                        {
                            // ii - 1 is the count of characters after the first '-', so the
                            // Substring takes everything after it. For example, "x 12-7" has
                            // length 6 and index 4, so ii is 2 and the result is "7". The new text
                            // then ends in "<Tedad_F>-7".
                            ii = dtSearch.Rows[i]["Desc_S1"].ToString().Length - index;
                            serial_factor = dtSearch.Rows[i]["Desc_S1"].ToString().Substring(index + 1, ii - 1);
                            // A Type_Kharid of exactly "Kharid_Dakheli" selects one wording, and
                            // any other value, including empty, selects the other.
                            if (dtSearch.Rows[i]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                                s1_class._Desc_S1 = " از بابت فاکتور خرید داخلی به شماره " + Tedad_F.ToString() + "-" + serial_factor;
                            else
                                s1_class._Desc_S1 = " از بابت فاکتور خرید وارداتی به شماره " + Tedad_F.ToString() + "-" + serial_factor;
                        }
                        // Writes the rebuilt description to the tbl_S1 row joined to this invoice.
                        s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                        s1_class.Update_Desc_S1();

                        //S2
                        dtSearch1 = s1_class.select("select ID_tbl_S2,Desc_S2 from tbl_S2 where tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_S1=" + dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                        // Applies the same description rule to every tbl_S2 line of that tbl_S1 in
                        // the current fiscal year. The dash suffix is taken from each line's own
                        // Desc_S2.
                        for (int j = 0; j < dtSearch1.Rows.Count; j++)
                        {
                            index = dtSearch1.Rows[j]["Desc_S2"].ToString().IndexOf("-");
                            if (dtSearch1.Rows[j]["Desc_S2"].ToString().Trim() == "" || index < 0)
                            {
                                if (dtSearch.Rows[i]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                                    s2_class._Desc_S2 = " از بابت فاکتور خرید داخلی به شماره " + Tedad_F.ToString();
                                else
                                    s2_class._Desc_S2 = " از بابت فاکتور خرید وارداتی به شماره " + Tedad_F.ToString();
                            }
                            else
                            {
                                ii = dtSearch1.Rows[j]["Desc_S2"].ToString().Length - index;
                                serial_factor = dtSearch1.Rows[j]["Desc_S2"].ToString().Substring(index + 1, ii - 1);
                                if (dtSearch.Rows[i]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                                    s2_class._Desc_S2 = " از بابت فاکتور خرید داخلی به شماره " + Tedad_F.ToString() + "-" + serial_factor;
                                else
                                    s2_class._Desc_S2 = " از بابت فاکتور خرید وارداتی به شماره " + Tedad_F.ToString() + "-" + serial_factor;
                            }
                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[j]["ID_tbl_S2"].ToString());
                            s2_class.Update_Desc_S2();
                        }
                        #region PA
                        // Finds the payment row referenced by the invoice's ID_tbl_PA, only when
                        // its C_B_frm is 'P_N_KH', together with its tbl_S1 and every tbl_S2 line.
                        // The join returns one row per tbl_S2 line.
                        dtSearch1 = s1_class.select(@"select ID_tbl_PA,tbl_S1.ID_tbl_S1,Desc_S1,Desc_S2,ID_tbl_S2 from tbl_PA 
                                                     inner join tbl_S1 on tbl_PA.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                     inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                     where tbl_PA.ID_tbl_PA=" + dtSearch.Rows[i]["ID_tbl_PA"].ToString() + @"  and(tbl_PA.C_B_frm=N'P_N_KH') 
                                                     and tbl_PA.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "  and tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "  and tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        // Because each result row is one tbl_S2 line, the tbl_PA and tbl_S1
                        // updates in this loop are repeated once per line with the same text. Only
                        // the tbl_S2 update targets a different row each time.
                        for (int j = 0; j < dtSearch1.Rows.Count; j++)
                        {
                            if (dtSearch.Rows[i]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                                Pa_class._Desc_PA = " پرداخت نقدی بابت فاکتور خرید داخلی به شماره " + Tedad_F.ToString();
                            else
                                Pa_class._Desc_PA = " پرداخت نقدی بابت فاکتور خرید وارداتی به شماره " + Tedad_F.ToString();
                            Pa_class._ID_tbl_PA = long.Parse(dtSearch1.Rows[j]["ID_tbl_PA"].ToString());
                            Pa_class.Update_Desc_PA();

                            //S1
                            index = dtSearch1.Rows[j]["Desc_S1"].ToString().IndexOf("-");
                            // The payment's tbl_S1 description is rebuilt with the same
                            // dash-suffix rule but a different wording. The suffix comes from the
                            // Desc_S1 value returned by the tbl_PA query.
                            if (dtSearch1.Rows[j]["Desc_S1"].ToString().Trim() == "" || index < 0)
                            {
                                if (dtSearch.Rows[i]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                                    s1_class._Desc_S1 = " پرداخت نقدی بابت فاکتور خرید داخلی به شماره " + Tedad_F.ToString();
                                else
                                    s1_class._Desc_S1 = " پرداخت نقدی بابت فاکتور خرید خارجی به شماره " + Tedad_F.ToString();
                            }
                            else
                            {
                                ii = dtSearch1.Rows[j]["Desc_S1"].ToString().Length - index;
                                serial_factor = dtSearch1.Rows[j]["Desc_S1"].ToString().Substring(index + 1, ii - 1);
                                if (dtSearch.Rows[i]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                                    s1_class._Desc_S1 = " پرداخت نقدی بابت فاکتور خرید داخلی به شماره " + Tedad_F.ToString() + "-" + serial_factor;
                                else
                                    s1_class._Desc_S1 = " پرداخت نقدی بابت فاکتور خرید خارجی به شماره " + Tedad_F.ToString() + "-" + serial_factor;
                            }
                            s1_class._ID_tbl_S1 = long.Parse(dtSearch1.Rows[j]["ID_tbl_S1"].ToString());
                            s1_class.Update_Desc_S1();


                            //S2
                            index = dtSearch1.Rows[j]["Desc_S2"].ToString().IndexOf("-");
                            // The same rule is applied to each tbl_S2 line of the payment, keeping
                            // that line's own suffix.
                            if (dtSearch1.Rows[j]["Desc_S2"].ToString().Trim() == "" || index < 0)
                            {
                                if (dtSearch.Rows[i]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                                    s2_class._Desc_S2 = " پرداخت نقدی بابت فاکتور خرید داخلی به شماره " + Tedad_F.ToString();
                                else
                                    s2_class._Desc_S2 = " پرداخت نقدی بابت فاکتور خرید خارجی به شماره " + Tedad_F.ToString();
                            }
                            else
                            {
                                ii = dtSearch1.Rows[j]["Desc_S2"].ToString().Length - index;
                                serial_factor = dtSearch1.Rows[j]["Desc_S2"].ToString().Substring(index + 1, ii - 1);
                                if (dtSearch.Rows[i]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                                    s2_class._Desc_S2 = " پرداخت نقدی بابت فاکتور خرید داخلی به شماره " + Tedad_F.ToString() + "-" + serial_factor;
                                else
                                    s2_class._Desc_S2 = " پرداخت نقدی بابت فاکتور خرید خارجی به شماره " + Tedad_F.ToString() + "-" + serial_factor;
                            }
                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[j]["ID_tbl_S2"].ToString());
                            s2_class.Update_Desc_S2();
                        }
                        #endregion
                        // The counter advances only after the invoice, its voucher and any payment
                        // rows have all been rewritten with the same number.
                        Tedad_F++;
                    }
                    #endregion
                    // Reloads the grid and totals after all rows are renumbered. An exception
                    // inside the loop skips this step, and the rows already updated keep their new
                    // numbers because each update runs on its own.
                    btnRefresh_Kharid_Click(null, null);
                }
                // The cursor is reset here for both the declined path and the completed path. The
                // catch block resets it for the failure path.
                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, err.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnRefresh_Kharid_Click(object sender, EventArgs e)
        {
            // Calls CheckButton_Enabled_Tab_Kharid first and then binds dgKharid to
            // dtFactor_Kharid.
            CheckButton_Enabled_Tab_Kharid();
            dgKharid.DataSource = dtFactor_Kharid;
            // Clears the condition text that btnPrint_List_Kharid_Click passes to the list report.
            Report_Query_Persian_Conditions = "";
            // Counts and sums all non-suspended tbl_F_Kh rows of the fiscal year, ignoring any
            // grid filter. The iif turns a NULL sum on an empty year into 0, so double.Parse below
            // receives "0" instead of an empty string.
            dtSearch = factor_Kharid_class.select(@"select count(ID_tbl_F_Kh) as Count_Factor,iif(sum(J_F_Kh) is null ,0,sum(J_F_Kh)) as jam from tbl_F_Kh 
                                                    where Is_Suspend_F_Kh='False'
                                                    AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

            // Shows the full count and resets both search labels to "0".
            lblTotal_Kharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            lblTotal_Search_Kharid.Text = "0";
            lblTotal_Mablagh_Search_Kharid.Text = "0";
            lblMablagh_Kharid.Text = (double.Parse(dtSearch.Rows[0]["jam"].ToString())).ToString("N0");


        }

        private void btnPrint_List_Kharid_Click(object sender, EventArgs e)
        {


            try
            {
                string where_define;
                // An empty filter, or the exact default "top(300)@AND(Is_Suspend_F_Kh='False')",
                // is replaced by the same condition with nothing before the '@'. The "top(300)"
                // prefix is therefore not sent for the list print. Any other filter string is
                // passed unchanged.
                if (Where_Querey_In_Kharid == "" || Where_Querey_In_Kharid == "top(300)@AND(Is_Suspend_F_Kh='False')")
                    where_define = "@AND(Is_Suspend_F_Kh='False')";
                else
                    where_define = Where_Querey_In_Kharid;
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly, where_define, "frmFactor_List");
                if (dtSearch.Rows.Count > 0)
                {
                    // The report receives the total-amount label text and the current condition
                    // description as its two texts. It opens only if the list query returned rows.
                    new frmReport_Factor(dtSearch, "چاپ لیست فاکتور های خرید", lblMablagh_Kharid.Text.Trim().ToString(), Report_Query_Persian_Conditions, "Factor_Kharid_List").ShowDialog();
                }
            }
            catch (Exception err)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Loads the first data set for the tab served by Proc_tbl_BB and turns its six action
        /// buttons on or off, depending on whether any row came back.
        /// </summary>
        void CheckButton_Enabled_Tab_BKharid()
        {
            try
            {
                // During the form's first load this returns at once, leaving the filter, the data
                // table and the button states untouched.
                if (This_Page_Load_First) return;
                // Resets the filter to "top(300)@" on every call, which replaces any filter set
                // earlier, and reloads dtFactor_BKharid with it.
                Where_Querey_In_BKharid = "top(300)@";

                dtFactor_BKharid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BB", "List_BB", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_BKharid, "frmFactor_List");

                // All six buttons share one state: enabled when at least one row exists, disabled
                // when the list is empty.
                if (dtFactor_BKharid.Rows.Count > 0)
                {
                    btnEdit_BKharid.Enabled = true;
                    btnDel_BKharid.Enabled = true;
                    btnView_Sanad_BKharid.Enabled = true;
                    btnExport_Excel_BKharid.Enabled = true;
                    btnExport_Excel_Riz_BKharid.Enabled = true;
                    btnPrint_List_BKharid.Enabled = true;
                }
                else
                {
                    btnEdit_BKharid.Enabled = false;
                    btnDel_BKharid.Enabled = false;
                    btnView_Sanad_BKharid.Enabled = false;

                    btnExport_Excel_BKharid.Enabled = false;
                    btnExport_Excel_Riz_BKharid.Enabled = false;
                    btnPrint_List_BKharid.Enabled = false;
                }


            }
            catch (Exception err)
            {
                // A failed query leaves the buttons in their previous state and shows the
                // exception message.
                FarsiMessageBox.MsgBox.ShowMessage(0, err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }


}
