/*
 * Turns the balance rows the form is showing, or a voucher listing, into a DataTable and opens it
 * modally in Reports.frmReport_Factor. Printt first branches on tabControl2.SelectedIndex, which
 * picks the source: dgGroup, dgKoll, dgMoein or dgTafsil on tabs 0 to 3, and dgSanad or a stored
 * procedure on tab 4. It then branches on indexx, which picks how many amount columns are filled
 * and which layout name goes to the report. Tabs 0 to 3 copy the visible grid rows and stamp every
 * row with the form's Jam_ totals. Tab 4 and indexx 5 build SQL filter text from the user, date
 * and voucher-number controls and fetch rows through
 * ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class. The form fields Persian_Str_Search_Where and
 * dtSearch are both read and written, so a header built by one call is still there for the next.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSoldalin : Form
    {
        /// <summary>
        /// indexx is the print option. On tabs 0 to 3, values 1 to 4 give the 8-, 6-, 4- and
        /// 2-column balance prints. On tab 4, 1 and 3 give the two voucher prints. 5 gives the
        /// combined print on any tab. Any other value matches no branch, so only the header
        /// fallback before the branches can run.
        /// </summary>
        void Printt(int indexx)
        {
            // Everything runs inside this try, SQL calls and row copying included. A failure at
            // any step drops the tables built so far and shows only the exception message.
            try
            {
                // Set in the tab 4 branch according to which account codes are selected. In the
                // indexx 3 voucher print it is replaced by the whole filter string before it is
                // passed on.
                string type_S2 = "";
                // This guard looks only at dgGroup. When dgGroup has no rows nothing prints,
                // whatever tab is selected and even for indexx 5.
                if (dgGroup.Rows.Count <= 0) return;
                // The 18-column table shared by the four balance tabs. The voucher prints and the
                // combined print use tables of their own.
                DataTable dt_Print = new DataTable();
                // The name and code columns are added without a type, so they hold strings. Every
                // column added after them is typed as double.
                dt_Print.Columns.Add("Name_Hesab_Sarfasl".ToString());//8
                dt_Print.Columns.Add("Code_Hesab_Sarfasl".ToString());//8
                // Amount columns come in Bed_ and Bes_ pairs for four groups: Aval, Tey_Dore,
                // Ta_Konon and Mnd. Four groups times two sides gives the 8 amount columns of the
                // widest print.
                dt_Print.Columns.Add("Bed_Aval", Type.GetType("System.Double"));//8
                // Each Jam_ column is the twin of the amount column before it and receives one
                // form-level value. Every row of a print carries the same Jam_ figures.
                dt_Print.Columns.Add("Jam_Bed_Aval", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Bes_Aval", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Jam_Bes_Aval", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Bed_Tey_Dore", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Jam_Bed_Tey_Dore", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Bes_Tey_Dore", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Jam_Bes_Tey_Dore", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Bed_Ta_Konon", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Jam_Bed_Ta_Konon", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Bes_Ta_Konon", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Jam_Bes_Ta_Konon", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Bed_Mnd", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Jam_Bed_Mnd", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Bes_Mnd", Type.GetType("System.Double"));//8
                dt_Print.Columns.Add("Jam_Bes_Mnd", Type.GetType("System.Double"));//8

                // Reused by every branch. Each NewRow call gives a fresh row with this table's
                // schema, and after a loop the variable only points at the last row added.
                DataRow oRow;
                // A header is built here only when no search filter is in force: Str_Search_Where
                // is empty or "@", and no Persian header exists yet. In that case the header falls
                // back to the fiscal year's title and date range.
                if ((Str_Search_Where == "" || Str_Search_Where == "@") && Persian_Str_Search_Where == "")
                {
                    // Replaced at once by the result of the select below, so only the returned
                    // table is read.
                    DataTable dt_Salmaly1 = new DataTable();
                    // Reads the tbl_SalMaly row of the year held in
                    // GlobalVars.Global_ID_tbl_SalMaly. If no row comes back, Rows[0] throws and
                    // the catch at the end stops the print.
                    dt_Salmaly1 = s1_class.select("select * from tbl_SalMaly where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // The header is written to the form field, not to a local. On the next call
                    // Persian_Str_Search_Where is no longer empty, so this block is skipped and
                    // the same text is used again.
                    Persian_Str_Search_Where = " سال مالی : " + dt_Salmaly1.Rows[0]["Title_SalMaly"].ToString()
                        + " _  از تاریخ : " + dt_Salmaly1.Rows[0]["BeginDate_SalMaly"].ToString() + " _  تا تاریخ : " + dt_Salmaly1.Rows[0]["EndDate_SalMaly"].ToString();
                }

                #region چاپ اسناد
                // Tab 4 holds the voucher rows. Here dt_Print stays empty, and the branches work
                // on dtSanad and dtSearch instead.
                if (tabControl2.SelectedIndex == 4)
                {
                    // The base filter limits both tbl_S1 and tbl_S2 to the current fiscal year and
                    // to rows whose Comb_ flags, and the Trans_Frm_Old_V_Ch flag of tbl_S2, hold
                    // the text 'False'. Each piece added below begins with AND, so it follows
                    // straight on.
                    string Str_Get_Order = " where (tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString()
                            + ") AND(tbl_S1.Comb_S1=N'False') AND(tbl_S2.ID_tbl_SalMaly="
                            + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ") AND(tbl_S2.Comb_S2=N'False')AND(tbl_S2.Trans_Frm_Old_V_Ch=N'False') ";
                    // SelectedValue is parsed as an int and printed back, so only a whole number
                    // reaches the SQL text. A null or non-numeric SelectedValue throws and ends in
                    // the catch.
                    if (chkUser.Checked == true)
                        Str_Get_Order = Str_Get_Order + "AND(tbl_S1.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ") ";
                    // The two dates are compared as N'' text literals with BETWEEN, inclusive at
                    // both ends. Every single quote in the typed text is doubled, so a'b becomes
                    // a''b inside the literal.
                    if (chkDate.Checked == true)
                        Str_Get_Order = Str_Get_Order + "AND(tbl_S1.Date_S1 BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                    // Voucher numbers are also compared as trimmed text literals with BETWEEN,
                    // with quotes doubled as for the dates.
                    if (chkSanad.Checked == true)
                        Str_Get_Order = Str_Get_Order + "AND(tbl_S1.Number_S1 BETWEEN N'" + txtFrom_Number_Sanad.Text.Trim().Replace("'", "''")
                            + "' AND N'" + txtTo_Number_Sanad.Text.Trim().Replace("'", "''") + "')";
                    // There are three cases on the two selected codes. With both set, both tbl_S2
                    // filters are added. With only Selected_Code_Hesab_Moein11111111 set, only the
                    // Code_HsMt_S2 filter is added. With only Selected_Code_Hesab_Tafsil set, only
                    // the Code_Hst_S2 filter is added. With neither set, no account filter is
                    // added and type_S2 stays empty.
                    if (Selected_Code_Hesab_Tafsil != "" && Selected_Code_Hesab_Moein11111111 != "")
                    {
                        // Both account filters are ANDed, so a tbl_S2 row must match the
                        // Code_HsMt_S2 code and the Code_Hst_S2 code at once.
                        Str_Get_Order = Str_Get_Order + "AND(tbl_S2.Code_HsMt_S2=N'" + Selected_Code_Hesab_Moein11111111.Replace("'", "''") + "')";
                        Str_Get_Order = Str_Get_Order + "AND(tbl_S2.Code_Hst_S2=N'" + Selected_Code_Hesab_Tafsil.Replace("'", "''") + "')";
                        // Whenever a Selected_Code_Hesab_Moein11111111 value takes part, type_S2
                        // names the single column Code_HsMt_S2.
                        type_S2 = "Code_HsMt_S2";
                    }
                    else if (Selected_Code_Hesab_Tafsil == "" && Selected_Code_Hesab_Moein11111111 != "")
                    {
                        // Only the Code_HsMt_S2 condition applies here, so every Code_Hst_S2 value
                        // under that code stays in.
                        Str_Get_Order = Str_Get_Order + "AND(tbl_S2.Code_HsMt_S2=N'" + Selected_Code_Hesab_Moein11111111.Replace("'", "''") + "')";
                        type_S2 = "Code_HsMt_S2";
                    }
                    else if (Selected_Code_Hesab_Tafsil != "" && Selected_Code_Hesab_Moein11111111 == "")
                    {
                        // Only the Code_Hst_S2 condition applies here, so matching rows may have
                        // any Code_HsMt_S2.
                        Str_Get_Order = Str_Get_Order + "AND(tbl_S2.Code_Hst_S2=N'" + Selected_Code_Hesab_Tafsil.Replace("'", "''") + "')";
                        // In this case type_S2 holds two comma-separated column names, Code_Hst_S2
                        // and Name_tbl_Self_Hesab_S2.
                        type_S2 = "Code_Hst_S2,Name_tbl_Self_Hesab_S2";
                    }


                    // This print copies rows straight from dgSanad as displayed. Str_Get_Order is
                    // never read here, so the grid's own state decides which vouchers appear.
                    if (indexx == 1)
                    {
                        // Replaced at once by the clone below, so only the cloned schema is used.
                        DataTable dt_Print_Asnad = new DataTable();

                        if (indexx == 1)
                        {
                            // Clone copies dtSanad's columns without its rows. Every column name
                            // written below must exist in dtSanad, or the assignment throws.
                            dt_Print_Asnad = dtSanad.Clone();
                            // Walks dgSanad by row index, so the printed rows keep the order the
                            // grid shows.
                            for (int kl = 0; kl < dgSanad.Rows.Count; kl++)
                            {
                                // Rows hidden in dgSanad are skipped, so the print follows what
                                // the user sees rather than the whole of dtSanad.
                                if (dgSanad.Rows[kl].Visible == true)
                                {
                                    // NewRow builds a row with the cloned schema but does not
                                    // attach it. Only the Rows.Add at the end of the block puts it
                                    // in the table.
                                    oRow = dt_Print_Asnad.NewRow();
                                    // Each cell goes through Value.ToString(), so a cell whose
                                    // Value is null throws. Text going into a typed dtSanad column
                                    // is converted by the DataRow on assignment.
                                    oRow["Code_Hesab_Sarfasl_Moein"] = dgSanad["Code_Hesab_Sarfasl_Moein", kl].Value.ToString();
                                    oRow["Name_Hesab_Sarfasl_Moein"] = dgSanad["Name_Hesab_Sarfasl_Moein", kl].Value.ToString();
                                    oRow["Code_Hesab_Sarfasl"] = dgSanad["Code_Hesab_Sarfasl", kl].Value.ToString();
                                    oRow["Name_Hesab_Sarfasl"] = dgSanad["Name_Hesab_Sarfasl", kl].Value.ToString();
                                    oRow["Number_S1"] = dgSanad["Number_S1", kl].Value.ToString();
                                    oRow["ID_tbl_S1"] = dgSanad["ID_tbl_S1", kl].Value.ToString();
                                    oRow["Date_S1"] = dgSanad["Date_S1", kl].Value.ToString();
                                    oRow["Type_S1"] = dgSanad["Type_S1", kl].Value.ToString();
                                    oRow["Vazyat_S1"] = dgSanad["Vazyat_S1", kl].Value.ToString();
                                    // Bedehkar_S2 and Bestankar_S2 are copied as displayed text.
                                    // Text the dtSanad column type cannot take makes this
                                    // assignment throw and ends the print.
                                    oRow["Bedehkar_S2"] = dgSanad["Bedehkar_S2", kl].Value.ToString();
                                    oRow["Bestankar_S2"] = dgSanad["Bestankar_S2", kl].Value.ToString();
                                    oRow["Desc_S1"] = dgSanad["Desc_S1", kl].Value.ToString();
                                    oRow["Desc_S2"] = dgSanad["Desc_S2", kl].Value.ToString();
                                    oRow["Username"] = dgSanad["Username", kl].Value.ToString();
                                    // Attaching the row after all fields are set means a failed
                                    // cell leaves no half-filled row in the table.
                                    dt_Print_Asnad.Rows.Add(oRow);
                                }
                            }
                            // With no visible voucher row, a message is shown instead of an empty
                            // report.
                            if (dt_Print_Asnad.Rows.Count > 0)
                            {
                                // The voucher list passes the search header as the fourth argument
                                // and uses the "Sanad_List_Soldalin" layout. This differs from the
                                // balance prints, which pass the header third.
                                Reports.frmReport_Factor frmPrinttt1 = new Reports.frmReport_Factor(dt_Print_Asnad, "چاپ ریز اسناد از مرور تراز حساب", "", Persian_Str_Search_Where, "Sanad_List_Soldalin");
                                // ShowDialog blocks until the report window closes, so Printt
                                // returns only after the user is done with it.
                                frmPrinttt1.ShowDialog();
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, @".اطلاعاتی جهت چاپ موجود نمی باشد", "خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    else if (indexx == 3)
                    {
                        // The sort clause is appended after every AND filter, so nothing may be
                        // added to Str_Get_Order after this line.
                        Str_Get_Order += " order by ID_tbl_S2 asc";
                        // Replace changes every lowercase "where" in the string, including any
                        // inside text taken from the controls. The leading " where (tbl_S1..."
                        // becomes " AND (tbl_S1...", so the passed text starts with AND, like the
                        // filter of the indexx 5 print.
                        type_S2 = Str_Get_Order.Replace("where", "AND");
                        // The result is written to the form field dtSearch, replacing whatever an
                        // earlier call or search left there. Alongside the filter text, Factors
                        // gets the procedure and mode names, 0, the fiscal-year id and a form
                        // name.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Print_S1_BeTartib_Group_Koll_Moein_Tafsil",
                        0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, type_S2, "frmHesabdary");
                        // An empty result gets the same no-data message as the indexx 1 voucher
                        // print.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Both header arguments are empty strings here, so
                            // Persian_Str_Search_Where does not reach this report.
                            Reports.frmReport_Factor frmPrinttt1 = new Reports.frmReport_Factor(dtSearch, "چاپ سند به ترتیب معین-تفصیل", "", "", "Sanad2_Group");
                            frmPrinttt1.ShowDialog();
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, @".اطلاعاتی جهت چاپ موجود نمی باشد", "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                #endregion

                #region چاپ همه
                else if (tabControl2.SelectedIndex == 0)//گروه
                {
                    #region 1
                    // All four balance tabs follow one pattern. They loop over the visible grid
                    // rows, fill the columns of the chosen layout, stamp the Jam_ values, then
                    // open the report. On tabs 1 to 3 the header is first replaced by the account
                    // named in a Selected_Code_Hesab_ field.
                    if (indexx == 1)
                    {
                        // No row-count check follows the loop. With every row hidden, the report
                        // still opens on an empty table.
                        for (int i = 0; i < dgGroup.Rows.Count; i++)
                        {
                            if (dgGroup.Rows[i].Visible == true)
                            {
                                // The row takes dt_Print's 18 columns. Columns that this layout
                                // does not fill stay DBNull.
                                oRow = dt_Print.NewRow();
                                // Grid columns carry a _dgGroup suffix and the table columns drop
                                // it. That is what lets all four tabs fill the same dt_Print.
                                oRow["Name_Hesab_Sarfasl"] = dgGroup["Name_Hesab_Sarfasl_dgGroup", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgGroup["Code_Hesab_Sarfasl_dgGroup", i].Value.ToString();
                                // Bed_Aval receives cell text and the double column converts it on
                                // assignment. Text it cannot convert throws and ends in the catch.
                                oRow["Bed_Aval"] = dgGroup["Bed_Aval_dgGroup", i].Value.ToString();
                                // Jam_Bed_Aval and the other Jam_ values are form fields, read as
                                // they stand when Printt runs. The same values go into every row.
                                oRow["Jam_Bed_Aval"] = Jam_Bed_Aval;
                                oRow["Bes_Aval"] = dgGroup["Bes_Aval_dgGroup", i].Value.ToString();
                                oRow["Jam_Bes_Aval"] = Jam_Bes_Aval;
                                oRow["Bed_Tey_Dore"] = dgGroup["Bed_Tey_Dore_dgGroup", i].Value.ToString();
                                oRow["Jam_Bed_Tey_Dore"] = Jam_Bed_Tey_Dore;
                                oRow["Bes_Tey_Dore"] = dgGroup["Bes_Tey_Dore_dgGroup", i].Value.ToString();
                                oRow["Jam_Bes_Tey_Dore"] = Jam_Bes_Tey_Dore;
                                oRow["Bed_Ta_Konon"] = dgGroup["Bed_Ta_Konon_dgGroup", i].Value.ToString();
                                oRow["Jam_Bed_Ta_Konon"] = Jam_Bed_Ta_Konon;
                                oRow["Bes_Ta_Konon"] = dgGroup["Bes_Ta_Konon_dgGroup", i].Value.ToString();
                                oRow["Jam_Bes_Ta_Konon"] = Jam_Bes_Ta_Konon;
                                oRow["Bed_Mnd"] = dgGroup["Bed_Mnd_dgGroup", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgGroup["Bes_Mnd_dgGroup", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                // Rows are added in grid order, so the report lists accounts as
                                // the grid shows them.
                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // The fourth argument ("8", "6", "4" or "2") tells the shared "frmSoldalin"
                        // report which column layout to show. It must match the columns filled in
                        // above.
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 8 ستونی تراز حساب گروه", Persian_Str_Search_Where, "8", "frmSoldalin");
                        // Modal, like every print here, so control comes back only after the
                        // report window is closed.
                        frmPrinttt.ShowDialog();
                    }
                    #endregion

                    #region 2
                    else if (indexx == 2)
                    {
                        // The 6-column print fills three pairs, Aval, Tey_Dore and Mnd, and leaves
                        // the Ta_Konon columns DBNull. Three pairs times two sides gives the 6 of
                        // its layout name.
                        for (int i = 0; i < dgGroup.Rows.Count; i++)
                        {
                            if (dgGroup.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgGroup["Name_Hesab_Sarfasl_dgGroup", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgGroup["Code_Hesab_Sarfasl_dgGroup", i].Value.ToString();
                                oRow["Bed_Aval"] = dgGroup["Bed_Aval_dgGroup", i].Value.ToString();
                                oRow["Jam_Bed_Aval"] = Jam_Bed_Aval;
                                oRow["Bes_Aval"] = dgGroup["Bes_Aval_dgGroup", i].Value.ToString();
                                oRow["Jam_Bes_Aval"] = Jam_Bes_Aval;
                                oRow["Bed_Tey_Dore"] = dgGroup["Bed_Tey_Dore_dgGroup", i].Value.ToString();
                                oRow["Jam_Bed_Tey_Dore"] = Jam_Bed_Tey_Dore;
                                oRow["Bes_Tey_Dore"] = dgGroup["Bes_Tey_Dore_dgGroup", i].Value.ToString();
                                oRow["Jam_Bes_Tey_Dore"] = Jam_Bes_Tey_Dore;
                                oRow["Bed_Mnd"] = dgGroup["Bed_Mnd_dgGroup", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgGroup["Bes_Mnd_dgGroup", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // Tab 0 does no header lookup. The report gets whatever
                        // Persian_Str_Search_Where holds, such as the fiscal-year text built at
                        // the top or an account header left by an earlier call.
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 6 ستونی تراز حساب گروه", Persian_Str_Search_Where, "6", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion

                    #region 3
                    else if (indexx == 3)
                    {
                        // The 4-column print fills only the Tey_Dore and Mnd pairs, two pairs
                        // times two sides. Aval and Ta_Konon stay DBNull.
                        for (int i = 0; i < dgGroup.Rows.Count; i++)
                        {
                            if (dgGroup.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgGroup["Name_Hesab_Sarfasl_dgGroup", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgGroup["Code_Hesab_Sarfasl_dgGroup", i].Value.ToString();
                                oRow["Bed_Tey_Dore"] = dgGroup["Bed_Tey_Dore_dgGroup", i].Value.ToString();
                                oRow["Jam_Bed_Tey_Dore"] = Jam_Bed_Tey_Dore;
                                oRow["Bes_Tey_Dore"] = dgGroup["Bes_Tey_Dore_dgGroup", i].Value.ToString();
                                oRow["Jam_Bes_Tey_Dore"] = Jam_Bes_Tey_Dore;
                                oRow["Bed_Mnd"] = dgGroup["Bed_Mnd_dgGroup", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgGroup["Bes_Mnd_dgGroup", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // Same title pattern as the other tab 0 prints, with the layout argument
                        // matching the two pairs filled above.
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 4 ستونی تراز حساب گروه", Persian_Str_Search_Where, "4", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion

                    #region 4
                    else if (indexx == 4)
                    {
                        // The 2-column print keeps just the Mnd pair beside name and code.
                        for (int i = 0; i < dgGroup.Rows.Count; i++)
                        {
                            if (dgGroup.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgGroup["Name_Hesab_Sarfasl_dgGroup", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgGroup["Code_Hesab_Sarfasl_dgGroup", i].Value.ToString();
                                oRow["Bed_Mnd"] = dgGroup["Bed_Mnd_dgGroup", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgGroup["Bes_Mnd_dgGroup", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // Only Mnd and its Jam_ twin are filled, so the "2" layout must read no
                        // other amount column.
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 2 ستونی تراز حساب گروه", Persian_Str_Search_Where, "2", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion
                }

                else if (tabControl2.SelectedIndex == 1)//کل
                {
                    #region 1
                    // Tab 1 reads dgKoll with the same column set as the tab 0 8-column print;
                    // only the grid suffix changes to _dgKoll.
                    if (indexx == 1)
                    {
                        // The loop is the same shape as on tab 0, and hidden dgKoll rows are left
                        // out the same way.
                        for (int i = 0; i < dgKoll.Rows.Count; i++)
                        {
                            if (dgKoll.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgKoll["Name_Hesab_Sarfasl_dgKoll", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgKoll["Code_Hesab_Sarfasl_dgKoll", i].Value.ToString();
                                oRow["Bed_Aval"] = dgKoll["Bed_Aval_dgKoll", i].Value.ToString();
                                oRow["Jam_Bed_Aval"] = Jam_Bed_Aval;
                                oRow["Bes_Aval"] = dgKoll["Bes_Aval_dgKoll", i].Value.ToString();
                                oRow["Jam_Bes_Aval"] = Jam_Bes_Aval;
                                oRow["Bed_Tey_Dore"] = dgKoll["Bed_Tey_Dore_dgKoll", i].Value.ToString();
                                oRow["Jam_Bed_Tey_Dore"] = Jam_Bed_Tey_Dore;
                                oRow["Bes_Tey_Dore"] = dgKoll["Bes_Tey_Dore_dgKoll", i].Value.ToString();
                                oRow["Jam_Bes_Tey_Dore"] = Jam_Bes_Tey_Dore;
                                oRow["Bed_Ta_Konon"] = dgKoll["Bed_Ta_Konon_dgKoll", i].Value.ToString();
                                oRow["Jam_Bed_Ta_Konon"] = Jam_Bed_Ta_Konon;
                                oRow["Bes_Ta_Konon"] = dgKoll["Bes_Ta_Konon_dgKoll", i].Value.ToString();
                                oRow["Jam_Bes_Ta_Konon"] = Jam_Bes_Ta_Konon;
                                oRow["Bed_Mnd"] = dgKoll["Bed_Mnd_dgKoll", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgKoll["Bes_Mnd_dgKoll", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // When a group code is selected, the header is replaced by that account's
                        // name and code from tbl_Sarfasl. A row with name N and code 11 gives "N
                        // :11". If no row matches, the header keeps its previous text.
                        if (Selected_Code_Hesab_Group != "")
                        {
                            // The code is put in an N'' literal with its quotes doubled. The
                            // result overwrites the shared dtSearch field.
                            dtSearch = s1_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Selected_Code_Hesab_Group.Replace("'", "''") + "'");
                            // Writing the field means the next Printt call sees a non-empty header
                            // and skips the fiscal-year fallback. This account text then carries
                            // over to later prints, tab 0 included.
                            if (dtSearch.Rows.Count > 0)
                                Persian_Str_Search_Where = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + " :" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        }
                        // The lookup runs after the rows are copied. A failing query therefore
                        // stops the print after dt_Print is built but before any report opens.
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 8 ستونی تراز حساب کل", Persian_Str_Search_Where, "8", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion

                    #region 2
                    else if (indexx == 2)
                    {
                        // The same as the tab 1 8-column loop without the Ta_Konon pair, which
                        // stays DBNull in the 6-column layout.
                        for (int i = 0; i < dgKoll.Rows.Count; i++)
                        {
                            if (dgKoll.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgKoll["Name_Hesab_Sarfasl_dgKoll", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgKoll["Code_Hesab_Sarfasl_dgKoll", i].Value.ToString();
                                oRow["Bed_Aval"] = dgKoll["Bed_Aval_dgKoll", i].Value.ToString();
                                oRow["Jam_Bed_Aval"] = Jam_Bed_Aval;
                                oRow["Bes_Aval"] = dgKoll["Bes_Aval_dgKoll", i].Value.ToString();
                                oRow["Jam_Bes_Aval"] = Jam_Bes_Aval;
                                oRow["Bed_Tey_Dore"] = dgKoll["Bed_Tey_Dore_dgKoll", i].Value.ToString();
                                oRow["Jam_Bed_Tey_Dore"] = Jam_Bed_Tey_Dore;
                                oRow["Bes_Tey_Dore"] = dgKoll["Bes_Tey_Dore_dgKoll", i].Value.ToString();
                                oRow["Jam_Bes_Tey_Dore"] = Jam_Bes_Tey_Dore;
                                oRow["Bed_Mnd"] = dgKoll["Bed_Mnd_dgKoll", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgKoll["Bes_Mnd_dgKoll", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // Each tab 1 branch repeats this lookup, so all four dgKoll prints share
                        // the header rule of the 8-column one.
                        if (Selected_Code_Hesab_Group != "")
                        {
                            dtSearch = s1_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Selected_Code_Hesab_Group.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                                Persian_Str_Search_Where = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + " :" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        }
                        // The layout argument "6" matches the three pairs filled in this loop.
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 6 ستونی تراز حساب کل", Persian_Str_Search_Where, "6", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion

                    #region 3
                    else if (indexx == 3)
                    {
                        // Only the Tey_Dore and Mnd pairs, for the 4-column layout.
                        for (int i = 0; i < dgKoll.Rows.Count; i++)
                        {
                            if (dgKoll.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgKoll["Name_Hesab_Sarfasl_dgKoll", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgKoll["Code_Hesab_Sarfasl_dgKoll", i].Value.ToString();
                                oRow["Bed_Tey_Dore"] = dgKoll["Bed_Tey_Dore_dgKoll", i].Value.ToString();
                                oRow["Jam_Bed_Tey_Dore"] = Jam_Bed_Tey_Dore;
                                oRow["Bes_Tey_Dore"] = dgKoll["Bes_Tey_Dore_dgKoll", i].Value.ToString();
                                oRow["Jam_Bes_Tey_Dore"] = Jam_Bes_Tey_Dore;
                                oRow["Bed_Mnd"] = dgKoll["Bed_Mnd_dgKoll", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgKoll["Bes_Mnd_dgKoll", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // The same group-code header replacement as the other tab 1 branches.
                        if (Selected_Code_Hesab_Group != "")
                        {
                            dtSearch = s1_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Selected_Code_Hesab_Group.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                                Persian_Str_Search_Where = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + " :" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        }
                        // The layout argument "4" matches the two pairs filled above.
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 4 ستونی تراز حساب کل", Persian_Str_Search_Where, "4", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion

                    #region 4
                    else if (indexx == 4)
                    {
                        // Only the Mnd pair, for the 2-column layout.
                        for (int i = 0; i < dgKoll.Rows.Count; i++)
                        {
                            if (dgKoll.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgKoll["Name_Hesab_Sarfasl_dgKoll", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgKoll["Code_Hesab_Sarfasl_dgKoll", i].Value.ToString();
                                oRow["Bed_Mnd"] = dgKoll["Bed_Mnd_dgKoll", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgKoll["Bes_Mnd_dgKoll", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // Even this smallest print replaces the header, so the selected group code
                        // shows on every tab 1 print.
                        if (Selected_Code_Hesab_Group != "")
                        {
                            dtSearch = s1_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Selected_Code_Hesab_Group.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                                Persian_Str_Search_Where = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + " :" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        }
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 2 ستونی تراز حساب کل", Persian_Str_Search_Where, "2", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion
                }

                else if (tabControl2.SelectedIndex == 2)//معین
                {
                    #region 1
                    // Tab 2 reads dgMoein. Its header comes from Selected_Code_Hesab_Koll, where
                    // tab 1 uses Selected_Code_Hesab_Group.
                    if (indexx == 1)
                    {
                        for (int i = 0; i < dgMoein.Rows.Count; i++)
                        {
                            if (dgMoein.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgMoein["Name_Hesab_Sarfasl_dgMoein", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgMoein["Code_Hesab_Sarfasl_dgMoein", i].Value.ToString();
                                oRow["Bed_Aval"] = dgMoein["Bed_Aval_dgMoein", i].Value.ToString();
                                oRow["Jam_Bed_Aval"] = Jam_Bed_Aval;
                                oRow["Bes_Aval"] = dgMoein["Bes_Aval_dgMoein", i].Value.ToString();
                                oRow["Jam_Bes_Aval"] = Jam_Bes_Aval;
                                oRow["Bed_Tey_Dore"] = dgMoein["Bed_Tey_Dore_dgMoein", i].Value.ToString();
                                oRow["Jam_Bed_Tey_Dore"] = Jam_Bed_Tey_Dore;
                                oRow["Bes_Tey_Dore"] = dgMoein["Bes_Tey_Dore_dgMoein", i].Value.ToString();
                                oRow["Jam_Bes_Tey_Dore"] = Jam_Bes_Tey_Dore;
                                oRow["Bed_Ta_Konon"] = dgMoein["Bed_Ta_Konon_dgMoein", i].Value.ToString();
                                oRow["Jam_Bed_Ta_Konon"] = Jam_Bed_Ta_Konon;
                                oRow["Bes_Ta_Konon"] = dgMoein["Bes_Ta_Konon_dgMoein", i].Value.ToString();
                                oRow["Jam_Bes_Ta_Konon"] = Jam_Bes_Ta_Konon;
                                oRow["Bed_Mnd"] = dgMoein["Bed_Mnd_dgMoein", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgMoein["Bes_Mnd_dgMoein", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // If Selected_Code_Hesab_Koll is empty, the header stays as it was, either
                        // the fiscal-year text or one left by an earlier print.
                        if (Selected_Code_Hesab_Koll != "")
                        {
                            // The same tbl_Sarfasl lookup as on tab 1, keyed on the Koll code
                            // instead.
                            dtSearch = s1_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Selected_Code_Hesab_Koll.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                                Persian_Str_Search_Where = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + " :" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        }
                        // The "8" layout on tab 2 gets all four pairs, just as on tabs 0 and 1.
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 8 ستونی تراز حساب معین", Persian_Str_Search_Where, "8", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion

                    #region 2
                    else if (indexx == 2)
                    {
                        // Tab 2 6-column print: Aval, Tey_Dore and Mnd pairs, with Ta_Konon left
                        // DBNull.
                        for (int i = 0; i < dgMoein.Rows.Count; i++)
                        {
                            if (dgMoein.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgMoein["Name_Hesab_Sarfasl_dgMoein", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgMoein["Code_Hesab_Sarfasl_dgMoein", i].Value.ToString();
                                oRow["Bed_Aval"] = dgMoein["Bed_Aval_dgMoein", i].Value.ToString();
                                oRow["Jam_Bed_Aval"] = Jam_Bed_Aval;
                                oRow["Bes_Aval"] = dgMoein["Bes_Aval_dgMoein", i].Value.ToString();
                                oRow["Jam_Bes_Aval"] = Jam_Bes_Aval;
                                oRow["Bed_Tey_Dore"] = dgMoein["Bed_Tey_Dore_dgMoein", i].Value.ToString();
                                oRow["Jam_Bed_Tey_Dore"] = Jam_Bed_Tey_Dore;
                                oRow["Bes_Tey_Dore"] = dgMoein["Bes_Tey_Dore_dgMoein", i].Value.ToString();
                                oRow["Jam_Bes_Tey_Dore"] = Jam_Bes_Tey_Dore;
                                oRow["Bed_Mnd"] = dgMoein["Bed_Mnd_dgMoein", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgMoein["Bes_Mnd_dgMoein", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // The header rule is repeated for each tab 2 layout.
                        if (Selected_Code_Hesab_Koll != "")
                        {
                            dtSearch = s1_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Selected_Code_Hesab_Koll.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                                Persian_Str_Search_Where = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + " :" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        }
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 6 ستونی تراز حساب معین", Persian_Str_Search_Where, "6", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion

                    #region 3
                    else if (indexx == 3)
                    {
                        // Tab 2 4-column print: Tey_Dore and Mnd pairs only.
                        for (int i = 0; i < dgMoein.Rows.Count; i++)
                        {
                            if (dgMoein.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgMoein["Name_Hesab_Sarfasl_dgMoein", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgMoein["Code_Hesab_Sarfasl_dgMoein", i].Value.ToString();
                                oRow["Bed_Tey_Dore"] = dgMoein["Bed_Tey_Dore_dgMoein", i].Value.ToString();
                                oRow["Jam_Bed_Tey_Dore"] = Jam_Bed_Tey_Dore;
                                oRow["Bes_Tey_Dore"] = dgMoein["Bes_Tey_Dore_dgMoein", i].Value.ToString();
                                oRow["Jam_Bes_Tey_Dore"] = Jam_Bes_Tey_Dore;
                                oRow["Bed_Mnd"] = dgMoein["Bed_Mnd_dgMoein", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgMoein["Bes_Mnd_dgMoein", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // The lookup result goes into dtSearch again, replacing any earlier
                        // content.
                        if (Selected_Code_Hesab_Koll != "")
                        {
                            dtSearch = s1_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Selected_Code_Hesab_Koll.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                                Persian_Str_Search_Where = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + " :" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        }
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 4 ستونی تراز حساب معین", Persian_Str_Search_Where, "4", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion

                    #region 4
                    else if (indexx == 4)
                    {
                        // Tab 2 2-column print: the Mnd pair only.
                        for (int i = 0; i < dgMoein.Rows.Count; i++)
                        {
                            if (dgMoein.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgMoein["Name_Hesab_Sarfasl_dgMoein", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgMoein["Code_Hesab_Sarfasl_dgMoein", i].Value.ToString();
                                oRow["Bed_Mnd"] = dgMoein["Bed_Mnd_dgMoein", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgMoein["Bes_Mnd_dgMoein", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // Header replacement keyed on Selected_Code_Hesab_Koll, as in the other
                        // tab 2 branches.
                        if (Selected_Code_Hesab_Koll != "")
                        {
                            dtSearch = s1_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Selected_Code_Hesab_Koll.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                                Persian_Str_Search_Where = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + " :" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        }
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 2 ستونی تراز حساب معین", Persian_Str_Search_Where, "2", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion
                }

                else if (tabControl2.SelectedIndex == 3)//تفصیل
                {
                    #region 1
                    // Tab 3 reads dgTafsil. Its header is taken from Selected_Code_Hesab_Moein,
                    // not from the Selected_Code_Hesab_Moein11111111 field that the tab 4 filter
                    // uses.
                    if (indexx == 1)
                    {
                        for (int i = 0; i < dgTafsil.Rows.Count; i++)
                        {
                            if (dgTafsil.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgTafsil["Name_Hesab_Sarfasl_dgTafsil", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgTafsil["Code_Hesab_Sarfasl_dgTafsil", i].Value.ToString();
                                oRow["Bed_Aval"] = dgTafsil["Bed_Aval_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bed_Aval"] = Jam_Bed_Aval;
                                oRow["Bes_Aval"] = dgTafsil["Bes_Aval_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bes_Aval"] = Jam_Bes_Aval;
                                oRow["Bed_Tey_Dore"] = dgTafsil["Bed_Tey_Dore_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bed_Tey_Dore"] = Jam_Bed_Tey_Dore;
                                oRow["Bes_Tey_Dore"] = dgTafsil["Bes_Tey_Dore_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bes_Tey_Dore"] = Jam_Bes_Tey_Dore;
                                oRow["Bed_Ta_Konon"] = dgTafsil["Bed_Ta_Konon_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bed_Ta_Konon"] = Jam_Bed_Ta_Konon;
                                oRow["Bes_Ta_Konon"] = dgTafsil["Bes_Ta_Konon_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bes_Ta_Konon"] = Jam_Bes_Ta_Konon;
                                oRow["Bed_Mnd"] = dgTafsil["Bed_Mnd_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgTafsil["Bes_Mnd_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // If Selected_Code_Hesab_Moein is empty, no lookup runs and the header
                        // stays unchanged.
                        if (Selected_Code_Hesab_Moein != "")
                        {
                            dtSearch = s1_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Selected_Code_Hesab_Moein.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                                Persian_Str_Search_Where = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + " :" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        }
                        // All four pairs for the "8" layout, as on the other balance tabs.
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 8 ستونی تراز حساب تفصیل", Persian_Str_Search_Where, "8", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion

                    #region 2
                    else if (indexx == 2)
                    {
                        // Tab 3 6-column print without the Ta_Konon pair.
                        for (int i = 0; i < dgTafsil.Rows.Count; i++)
                        {
                            if (dgTafsil.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgTafsil["Name_Hesab_Sarfasl_dgTafsil", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgTafsil["Code_Hesab_Sarfasl_dgTafsil", i].Value.ToString();
                                oRow["Bed_Aval"] = dgTafsil["Bed_Aval_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bed_Aval"] = Jam_Bed_Aval;
                                oRow["Bes_Aval"] = dgTafsil["Bes_Aval_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bes_Aval"] = Jam_Bes_Aval;
                                oRow["Bed_Tey_Dore"] = dgTafsil["Bed_Tey_Dore_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bed_Tey_Dore"] = Jam_Bed_Tey_Dore;
                                oRow["Bes_Tey_Dore"] = dgTafsil["Bes_Tey_Dore_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bes_Tey_Dore"] = Jam_Bes_Tey_Dore;
                                oRow["Bed_Mnd"] = dgTafsil["Bed_Mnd_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgTafsil["Bes_Mnd_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // The same header rule, keyed on Selected_Code_Hesab_Moein.
                        if (Selected_Code_Hesab_Moein != "")
                        {
                            dtSearch = s1_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Selected_Code_Hesab_Moein.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                                Persian_Str_Search_Where = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + " :" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        }
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 6 ستونی تراز حساب تفصیل", Persian_Str_Search_Where, "6", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion

                    #region 3
                    else if (indexx == 3)
                    {
                        // Tab 3 4-column print: Tey_Dore and Mnd pairs only.
                        for (int i = 0; i < dgTafsil.Rows.Count; i++)
                        {
                            if (dgTafsil.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgTafsil["Name_Hesab_Sarfasl_dgTafsil", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgTafsil["Code_Hesab_Sarfasl_dgTafsil", i].Value.ToString();
                                oRow["Bed_Tey_Dore"] = dgTafsil["Bed_Tey_Dore_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bed_Tey_Dore"] = Jam_Bed_Tey_Dore;
                                oRow["Bes_Tey_Dore"] = dgTafsil["Bes_Tey_Dore_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bes_Tey_Dore"] = Jam_Bes_Tey_Dore;
                                oRow["Bed_Mnd"] = dgTafsil["Bed_Mnd_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgTafsil["Bes_Mnd_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // Header lookup repeated for this layout.
                        if (Selected_Code_Hesab_Moein != "")
                        {
                            dtSearch = s1_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Selected_Code_Hesab_Moein.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                                Persian_Str_Search_Where = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + " :" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        }
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 4 ستونی تراز حساب تفصیل", Persian_Str_Search_Where, "4", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion

                    #region 4
                    else if (indexx == 4)
                    {
                        // Tab 3 2-column print: the Mnd pair only.
                        for (int i = 0; i < dgTafsil.Rows.Count; i++)
                        {
                            if (dgTafsil.Rows[i].Visible == true)
                            {
                                oRow = dt_Print.NewRow();
                                oRow["Name_Hesab_Sarfasl"] = dgTafsil["Name_Hesab_Sarfasl_dgTafsil", i].Value.ToString();
                                oRow["Code_Hesab_Sarfasl"] = dgTafsil["Code_Hesab_Sarfasl_dgTafsil", i].Value.ToString();
                                oRow["Bed_Mnd"] = dgTafsil["Bed_Mnd_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bed_Mnd"] = Jam_Bed_Mnd;
                                oRow["Bes_Mnd"] = dgTafsil["Bes_Mnd_dgTafsil", i].Value.ToString();
                                oRow["Jam_Bes_Mnd"] = Jam_Bes_Mnd;

                                dt_Print.Rows.Add(oRow);
                            }
                        }
                        // The last balance header lookup, keyed on Selected_Code_Hesab_Moein like
                        // the rest of tab 3.
                        if (Selected_Code_Hesab_Moein != "")
                        {
                            dtSearch = s1_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Selected_Code_Hesab_Moein.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                                Persian_Str_Search_Where = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + " :" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        }
                        Reports.frmReport_Factor frmPrinttt = new Reports.frmReport_Factor(dt_Print, "چاپ 2 ستونی تراز حساب تفصیل", Persian_Str_Search_Where, "2", "frmSoldalin");
                        frmPrinttt.ShowDialog();
                    }
                    #endregion
                }
                #endregion

                #region   چاپ همه حسابهای معین تفصیل بصورت تجمیعی
                // This block sits outside the tab chain, so it runs for indexx 5 whatever tab is
                // selected. The tab branches have no print for 5.
                if (indexx == 5)
                {
                    // The text starts empty rather than with tab 4's year and flag conditions; the
                    // fiscal year goes to Gardesh as its own argument. Every piece added begins
                    // with AND, so the result is either empty or starts with AND.
                    string Str_Get_Order = "";
                    // The same user filter as on tab 4: the int round-trip lets only a whole
                    // number into the SQL text.
                    if (chkUser.Checked == true)
                        Str_Get_Order = Str_Get_Order + "AND(tbl_S1.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ") ";
                    // The same text-literal date range as on tab 4, with quotes doubled.
                    if (chkDate.Checked == true)
                        Str_Get_Order = Str_Get_Order + "AND(tbl_S1.Date_S1 BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                    // The same text-literal voucher-number range as on tab 4.
                    if (chkSanad.Checked == true)
                        Str_Get_Order = Str_Get_Order + "AND(tbl_S1.Number_S1 BETWEEN N'" + txtFrom_Number_Sanad.Text.Trim().Replace("'", "''")
                            + "' AND N'" + txtTo_Number_Sanad.Text.Trim().Replace("'", "''") + "')";

                    // Gardesh gets the procedure and mode names, the filter text, four empty
                    // strings, the fiscal-year id and a form name. Its result replaces dtSearch.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Gardesh("Proc_Gardesh", "Moein_Tafsil_Tjm",
                        Str_Get_Order, "", "", "", "", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "frmSoldalin");
                    // With no rows, nothing opens and no message is shown, unlike the voucher
                    // prints.
                    if (dtSearch.Rows.Count > 0)
                        new Reports.frmReport_Factor(dtSearch, "چاپ همه حسابهای معین تفصیل بصورت تجمیعی", "", "", "Moein_Tafsil_Tjm").ShowDialog();
                }
                #endregion
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }



        }
    }
}
