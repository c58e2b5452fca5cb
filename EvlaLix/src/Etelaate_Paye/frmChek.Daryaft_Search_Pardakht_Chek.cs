/*
 * Builds search filters for two check grids, DGDaryaft_Chek and DGPardakht_Chek, runs them through
 * a stored-procedure helper, and shows the results with a total and print, edit and export
 * actions. Each search handler joins three SQL fragments in a fixed order: a column filter from
 * the search combo and text boxes, a status filter kept in a string field by the radio-button
 * handlers, and an order by clause in the Sort field. Sort is one field used by both searches. The
 * radio handlers only store a fragment. It takes effect the next time a search runs. Edit and add
 * dialogs open modally, and the payment grid reloads after each one closes.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmChek : Form
    {

        /// <summary>
        /// Trims the text and doubles every single quote so the value can sit inside an N'...'
        /// literal. For example, " O'Neil " becomes "O''Neil".
        /// </summary>
        private static string Sql_Safe(string text)
        {
            return text.Trim().Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds DGDaryaft_Chek from the current combo, text box and radio selections. Any
        /// exception shows its message and the grid keeps its previous data.
        /// </summary>
        private void btnSearch_Daryaft_Check_Click(object sender, EventArgs e)
        {

            try
            {

                // Only indices 0 to 3 assign Sort. With no selection (-1), Sort keeps whatever the
                // last search on either grid set it to.
                if (cmbSort_Daryaft_Chek.SelectedIndex == 0)
                    Sort = "order by Mablagh_Chek";
                else if (cmbSort_Daryaft_Chek.SelectedIndex == 1)
                    Sort = "order by Dt_D_Chek";
                else if (cmbSort_Daryaft_Chek.SelectedIndex == 2)
                    Sort = "order by Dt_S_Chek";
                else if (cmbSort_Daryaft_Chek.SelectedIndex == 3)
                    Sort = "order by ID_tbl_DA";


                // The filter is reset on every search, so a case whose text box is empty adds no
                // column filter.
                Daryaft_Chek_Query = "";

                switch (cmbSearch_Daryaft_Chek.SelectedIndex)
                {

                    case 0:
                        // The emptiness test uses the raw text, but Sql_Safe trims it. Text of
                        // only spaces passes this test and becomes LIKE N'%%'.
                        if (TSearch1_Daryaft_Chek.Text != "")
                        {

                            Daryaft_Chek_Query = "AND(L_rdoPersian_V_Ch LIKE N'%" + Sql_Safe(TSearch1_Daryaft_Chek.Text) +
                                "%')";
                        }
                        break;

                    case 1:
                        if (TSearch1_Daryaft_Chek.Text != "")
                        {

                            Daryaft_Chek_Query = "AND(Shomare_Chek LIKE N'%" + Sql_Safe(TSearch1_Daryaft_Chek.Text) + "%')";
                        }
                        break;

                    case 2:
                        if (TSearch1_Daryaft_Chek.Text != "")
                        {

                            Daryaft_Chek_Query = "AND(Desc_Chek LIKE N'%" + Sql_Safe(TSearch1_Daryaft_Chek.Text) + "%')";
                        }
                        break;


                    case 3:
                        if (TSearch1_Daryaft_Chek.Text != "")
                        {

                            Daryaft_Chek_Query = "AND(Name_TarafHesab LIKE N'%" + Sql_Safe(TSearch1_Daryaft_Chek.Text) + "%')";
                        }
                        break;

                    // Cases 4 to 6 first build a LIKE match on the first box. When both boxes are
                    // filled, a BETWEEN replaces it. For example, 1000 and 5000 give
                    // AND(Mablagh_Chek BETWEEN N'1000' and N'5000'). If only the second box is
                    // filled, no filter is added.
                    case 4:
                        if (TSearch1_Daryaft_Chek.Text != "")
                        {

                            Daryaft_Chek_Query = "AND(Mablagh_Chek LIKE N'%" + Sql_Safe(TSearch1_Daryaft_Chek.Text) + "%')";
                        }
                        if (TSearch1_Daryaft_Chek.Text != "" && TSearch2_Daryaft_Chek.Text != "")
                        {

                            Daryaft_Chek_Query = "AND(Mablagh_Chek BETWEEN N'" + Sql_Safe(TSearch1_Daryaft_Chek.Text) + "' and N'" + Sql_Safe(TSearch2_Daryaft_Chek.Text) + "')";
                        }
                        break;


                    case 5:
                        if (TSearch1_Daryaft_Chek.Text != "")
                        {

                            Daryaft_Chek_Query = "AND(Dt_D_Chek LIKE N'%" + Sql_Safe(TSearch1_Daryaft_Chek.Text) + "%')";
                        }
                        if (TSearch1_Daryaft_Chek.Text != "" && TSearch2_Daryaft_Chek.Text != "")
                        {

                            Daryaft_Chek_Query = "AND(Dt_D_Chek BETWEEN N'" + Sql_Safe(TSearch1_Daryaft_Chek.Text) + "' and N'" + Sql_Safe(TSearch2_Daryaft_Chek.Text) + "')";
                        }
                        break;


                    case 6:
                        if (TSearch1_Daryaft_Chek.Text != "")
                        {

                            Daryaft_Chek_Query = "AND(Dt_S_Chek LIKE N'%" + Sql_Safe(TSearch1_Daryaft_Chek.Text) + "%')";
                        }
                        if (TSearch1_Daryaft_Chek.Text != "" && TSearch2_Daryaft_Chek.Text != "")
                        {

                            Daryaft_Chek_Query = "AND(Dt_S_Chek BETWEEN N'" + Sql_Safe(TSearch1_Daryaft_Chek.Text) + "' and N'" + Sql_Safe(TSearch2_Daryaft_Chek.Text) + "')";
                        }
                        break;

                    case 7:
                        if (TSearch1_Daryaft_Chek.Text != "")
                        {

                            Daryaft_Chek_Query = "AND(Username LIKE N'%" + Sql_Safe(TSearch1_Daryaft_Chek.Text) + "%')";
                        }
                        break;

                }

                // The order is filter, then status, then sort, so the order by always comes last.
                // For example: AND(Shomare_Chek LIKE N'%12%')AND(rdoEnglish_V_Ch=N'rdoNagdi')order
                // by Dt_D_Chek.
                Daryaft_Chek_Query = Daryaft_Chek_Query + rdoEnglish_V_Ch + Sort;
                // Passes the procedure name, the operation name, 0, the global
                // Global_ID_tbl_SalMaly and the built fragment. The result table also becomes the
                // data source for printing in Print_DaryaftCheck.
                dtDaryaft_Chek = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Chek", "Search_Daryaft_Check", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Daryaft_Chek_Query, "frmChek");

                DGDaryaft_Chek.DataSource = dtDaryaft_Chek;

                // J_F is read from the first returned row only. With no rows, the total shows "0"
                // and edit and export are disabled, so they can't act on an empty grid.
                if (DGDaryaft_Chek.Rows.Count > 0)
                {
                    txtJam_Mablagh_Chek_D.Text = dtDaryaft_Chek.Rows[0]["J_F"].ToString();
                    btnEdit_Daryaft_Chek.Enabled = true;
                    btnExport_Excel_Daryaft_Chek.Enabled = true;
                }
                else
                {
                    txtJam_Mablagh_Chek_D.Text = "0";
                    btnEdit_Daryaft_Chek.Enabled = false;
                    btnExport_Excel_Daryaft_Chek.Enabled = false;
                }


            }
            catch (Exception ff)
            {

                // Resets the cursor in case it was changed before the failure, then reports the
                // exception text.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);



            }



        }

        /// <summary>
        /// Opens a report over the last search result. Index 1 uses report key DCh_List and index 2
        /// uses DCh_List_Per_State. Any other index, or an empty result, does nothing.
        /// </summary>
        public void Print_DaryaftCheck(int index)
        {
            try
            {

                if (index == 1)
                {

                    if (dtDaryaft_Chek.Rows.Count > 0)
                    {
                        // The search combo's text is sent as a report argument only when either
                        // search box has non-blank text. Otherwise an empty string is sent.
                        if (TSearch1_Daryaft_Chek.Text.Trim() == "" && TSearch2_Daryaft_Chek.Text.Trim() == "")
                            new Reports.frmReport_Factor(dtDaryaft_Chek, "لیست چک های دریافتنی", "", "", "DCh_List").ShowDialog();
                        else
                            new Reports.frmReport_Factor(dtDaryaft_Chek, "لیست چک های دریافتنی", cmbSearch_Daryaft_Chek.Text, "", "DCh_List").ShowDialog();
                    }

                }

                if (index == 2)
                {

                    if (dtDaryaft_Chek.Rows.Count > 0)
                    {

                        if (TSearch1_Daryaft_Chek.Text.Trim() == "" && TSearch2_Daryaft_Chek.Text.Trim() == "")
                            new Reports.frmReport_Factor(dtDaryaft_Chek, "لیست چک های دریافتنی به تفکیک وضعیت های چک", "", "", "DCh_List_Per_State").ShowDialog();
                        else
                            new Reports.frmReport_Factor(dtDaryaft_Chek, "لیست چک های دریافتنی به تفکیک وضعیت های چک", cmbSearch_Daryaft_Chek.Text, "", "DCh_List_Per_State").ShowDialog();
                    }

                }






            }
            catch (Exception ee)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ee.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }



        }


        /// <summary>
        /// Menu entry for the first report layout. It prints whatever dtDaryaft_Chek holds from the
        /// last search.
        /// </summary>
        private void DaryaftCheck_p1_Click(object sender, EventArgs e)
        {
            Print_DaryaftCheck(1);
        }

        /// <summary>
        /// Menu entry for the second report layout, which uses the same data as the first.
        /// </summary>
        private void DaryaftCheck_p2_Click(object sender, EventArgs e)
        {
            Print_DaryaftCheck(2);
        }



        /// <summary>
        /// Shows the tooltip again, anchored to the export button, on each hover.
        /// </summary>
        private void btnExport_Excel_Daryaft_Chek_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست چک های دریافتنی Ctrl+E+D", btnExport_Excel_Daryaft_Chek);
        }

        /// <summary>
        /// CheckedChanged fires for both the radio that turns off and the one that turns on. Acting
        /// only when Checked is true lets the newly chosen option decide rdoEnglish_V_Ch whatever
        /// the event order. The same pattern holds for every radio handler below.
        /// </summary>
        private void rdoPas_Shode_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoPas_Shode.Checked)
                rdoEnglish_V_Ch = "AND(rdoEnglish_V_Ch=N'rdoPas_Shode')";
        }

        private void rdoPas_Nashode_CheckedChanged(object sender, EventArgs e)
        {
            // Besides the status match, this excludes checks whose ID_tbl_Daryaft_Chek appears in
            // tbl_Khrj_Ch for the current Global_ID_tbl_SalMaly with Is_Final_Reg=1. The year ID
            // is embedded when the radio is checked, not when the search runs.
            if (rdoPas_Nashode.Checked)
                rdoEnglish_V_Ch = "AND(rdoEnglish_V_Ch=N'rdoPas_Nashode') AND ID_tbl_Daryaft_Chek not in(select ID_tbl_Daryaft_Chek from tbl_Khrj_Ch where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and Is_Final_Reg=1)";
        }

        private void rdoNagdi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNagdi.Checked)
                rdoEnglish_V_Ch = "AND(rdoEnglish_V_Ch=N'rdoNagdi')";
        }

        private void rdoDar_Jarayan_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoDar_Jarayan.Checked)
                rdoEnglish_V_Ch = "AND(rdoEnglish_V_Ch=N'rdoDar_Jarayan')";
        }

        private void rdoEntegali_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoEntegali.Checked)
                rdoEnglish_V_Ch = "AND(rdoEnglish_V_Ch=N'rdoEntegali')";
        }

        private void rdoTazmini_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoTazmini.Checked)
                rdoEnglish_V_Ch = "AND(rdoEnglish_V_Ch=N'rdoTazmini')";
        }

        private void rdoBargashti_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBargashti.Checked)
                rdoEnglish_V_Ch = "AND(rdoEnglish_V_Ch=N'rdoBargashti')";
        }

        private void rdoBatel_Shode_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBatel_Shode.Checked)
                rdoEnglish_V_Ch = "AND(rdoEnglish_V_Ch=N'rdoBatel_Shode')";
        }

        /// <summary>
        /// This is the inverse of the exclusion used for rdoPas_Nashode. It keeps only checks that
        /// have a final tbl_Khrj_Ch row in the current Global_ID_tbl_SalMaly, with no status test.
        /// </summary>
        private void rdoKharj_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoKharj_Check.Checked)
                rdoEnglish_V_Ch = "AND ID_tbl_Daryaft_Chek in(select ID_tbl_Daryaft_Chek from tbl_Khrj_Ch where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and Is_Final_Reg=1)";
        }

        /// <summary>
        /// An empty fragment removes the status filter, so only the column filter and the sort
        /// remain.
        /// </summary>
        private void RdoAll_CheckedChanged(object sender, EventArgs e)
        {
            if (RdoAll.Checked)
                rdoEnglish_V_Ch = "";
        }


        /// <summary>
        /// Filters on Use_AvalD=1 instead of the status column. The leading space keeps it separate
        /// from the preceding filter text.
        /// </summary>
        private void rdoDaryaftCheck_AvalDore_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoDaryaftCheck_AvalDore.Checked)
                rdoEnglish_V_Ch = " and(Use_AvalD=1)";
        }


        /// <summary>
        /// Reloads DGPardakht_Chek with an empty fragment, which means no column filter, status
        /// filter or sort. It then clears the search boxes. Errors are reported, not thrown.
        /// </summary>
        private void Clear_TextBox_Pardakht_Chek()
        {
            try
            {

                // Unlike btnSearch_Pardakht_Check_Click, this ignores rdoEnglish_V_P_Ch and Sort.
                // The grid shows the unfiltered list until the next search.
                dtPardakht_Chek = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Search_Pardakht_Check", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmChek");
                DGPardakht_Chek.DataSource = dtPardakht_Chek;

                if (DGPardakht_Chek.Rows.Count > 0)
                {
                    txtJam_Mablagh_Chek_P.Text = dtPardakht_Chek.Rows[0]["J_F"].ToString();
                    btnEdit_Pardakht_Chek.Enabled = true;
                    btnExport_Excel_Pardakht_Chek.Enabled = true;
                    btnPrint_List_Pardakht_Chek.Enabled = true;
                }
                else
                {
                    txtJam_Mablagh_Chek_P.Text = "0";
                    btnEdit_Pardakht_Chek.Enabled = false;
                    btnExport_Excel_Pardakht_Chek.Enabled = false;
                    btnPrint_List_Pardakht_Chek.Enabled = false;
                }

                // Also hides the second box and its label, which leaves the controls in the state
                // that search indices 0 to 3 and 7 to 8 use.
                TSearch1_Pardakht_Chek.Text = "";
                TSearch2_Pardakht_Chek.Text = "";
                TSearch2_Pardakht_Chek.Visible = false;
                LSearch_Pardakht_Chek.Visible = false;


            }
            catch (Exception ff)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }





        /// <summary>
        /// ShowDialog blocks until the payment form closes, so the reload below sees any record it
        /// saved.
        /// </summary>
        private void btnAdd_Pardakht_Chek_Click(object sender, EventArgs e)
        {
            new EvlaLix.Amaliyat_Maly.frmPardakht(0, 0, "", "").ShowDialog();
            Clear_TextBox_Pardakht_Chek();
        }


        /// <summary>
        /// Before opening the editor, re-reads the selected payment from tbl_PA. A record removed
        /// elsewhere is reported and the grid reloads instead.
        /// </summary>
        private void btnEdit_Pardakht_Chek_Click(object sender, EventArgs e)
        {

            if (DGPardakht_Chek.Rows.Count <= 0)
                return;


            // The ID comes from the grid's current row and is scoped to the global
            // Global_ID_tbl_SalMaly. No rows means the record no longer exists for that year.
            dtSearch = Daste_chek_class.select("select ID_tbl_TarafHesab,Use_AvalD,Typ_PA,Type_Tafsir_In_Sayer from tbl_PA where ID_tbl_PA=" +
             DGPardakht_Chek["ID_tbl_PA_DGPardakht_Chek", DGPardakht_Chek.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
            if (dtSearch.Rows.Count <= 0)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختی توسط فرم دیگری حذف شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Clear_TextBox_Pardakht_Chek();
                return;
            }


            // Type_Sarfasl is the Typ_PA value, except for Typ_PA_Sarfasl. That type passes
            // Type_Tafsir_In_Sayer, or "tbl_Sarfasl" when that field is empty. For example,
            // Typ_PA_Sarfasl with an empty Type_Tafsir_In_Sayer gives "tbl_Sarfasl".
            string Type_Sarfasl = dtSearch.Rows[0]["Typ_PA"].ToString();
            if (dtSearch.Rows[0]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
            {
                if (dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString() == "")
                    Type_Sarfasl = "tbl_Sarfasl";
                else
                    Type_Sarfasl = dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString();
            }

            // IDs are parsed from the grid's text values. The user ID comes from the first row of
            // dtPermissionUser. Use_AvalD goes through Convert.ToBoolean, which accepts only
            // "True" or "False" text in any case.
            new frmPardakht_Chek(Int64.Parse(DGPardakht_Chek["ID_tbl_P_Ch_DGPardakht_Chek", DGPardakht_Chek.CurrentRow.Index].Value.ToString()),
                    Int64.Parse(DGPardakht_Chek["ID_tbl_PA_DGPardakht_Chek", DGPardakht_Chek.CurrentRow.Index].Value.ToString()),
                    Int64.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString()),
                    DGPardakht_Chek["Typ_PA", DGPardakht_Chek.CurrentRow.Index].Value.ToString(),
                                                                                                                                        Type_Sarfasl,
                    DGPardakht_Chek["Date_PA_DGPardakht_Chek", DGPardakht_Chek.CurrentRow.Index].Value.ToString(),
                    int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()),
                    Convert.ToBoolean(dtSearch.Rows[0]["Use_AvalD"].ToString()), "frmChek").ShowDialog();
            // After editing through the button, the grid reloads unfiltered. The double-click path
            // below reruns the current search instead.
            Clear_TextBox_Pardakht_Chek();

        }

        /// <summary>
        /// Runs for each cell being painted. It writes a 1-based row number into column 0 and
        /// formats the amount column.
        /// </summary>
        private void DGPardakht_Chek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
           

            // Row index 0 shows 1, index 1 shows 2, and so on, so numbering follows the grid's
            // current row order.
            DGPardakht_Chek.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            // Only the M_P_Ch_DGPardakht_Chek column is reformatted. For example, 1234567.8
            // displays as "1,234,568". Null or empty values are left as they are.
            if (e.ColumnIndex == DGPardakht_Chek["M_P_Ch_DGPardakht_Chek", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }


        /// <summary>
        /// Does the same as btnEdit_Pardakht_Chek_Click, but afterwards it reruns the search so the
        /// current filters and sort are kept.
        /// </summary>
        private void DGPardakht_Chek_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // A negative RowIndex means the header was double-clicked, which has no record to
            // open.
            if (DGPardakht_Chek.Rows.Count <= 0 || e.RowIndex < 0)
                return;


            dtSearch = Daste_chek_class.select("select ID_tbl_TarafHesab,Use_AvalD,Typ_PA,Type_Tafsir_In_Sayer from tbl_PA where ID_tbl_PA=" +
             DGPardakht_Chek["ID_tbl_PA_DGPardakht_Chek", DGPardakht_Chek.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
            if (dtSearch.Rows.Count <= 0)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختی توسط فرم دیگری حذف شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // A vanished record triggers a fresh search with the current criteria, not an
                // unfiltered reload.
                btnSearch_Pardakht_Check_Click(null, null);
                return;
            }


            string Type_Sarfasl = dtSearch.Rows[0]["Typ_PA"].ToString();
            if (dtSearch.Rows[0]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
            {
                if (dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString() == "")
                    Type_Sarfasl = "tbl_Sarfasl";
                else
                    Type_Sarfasl = dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString();
            }

            new frmPardakht_Chek(Int64.Parse(DGPardakht_Chek["ID_tbl_P_Ch_DGPardakht_Chek", DGPardakht_Chek.CurrentRow.Index].Value.ToString()),
                    Int64.Parse(DGPardakht_Chek["ID_tbl_PA_DGPardakht_Chek", DGPardakht_Chek.CurrentRow.Index].Value.ToString()),
                    Int64.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString()),
                   DGPardakht_Chek["Typ_PA", DGPardakht_Chek.CurrentRow.Index].Value.ToString(),
                                                                                                                                            Type_Sarfasl,
                    DGPardakht_Chek["Date_PA_DGPardakht_Chek", DGPardakht_Chek.CurrentRow.Index].Value.ToString(),
                    int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()),
                    Convert.ToBoolean(dtSearch.Rows[0]["Use_AvalD"].ToString()), "frmChek").ShowDialog();
            btnSearch_Pardakht_Check_Click(null, null);
        }




        /// <summary>
        /// Any change of search field clears both boxes. The second box and its label appear only
        /// for indices 4 to 6, the fields the search builds as BETWEEN ranges. An index outside 0
        /// to 8 changes nothing.
        /// </summary>
        private void cmbSearch_Pardakht_Chek_SelectedIndexChanged(object sender, EventArgs e)
        {

            switch (cmbSearch_Pardakht_Chek.SelectedIndex)
            {

                case 0:
                    TSearch1_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Visible = false;
                    LSearch_Pardakht_Chek.Visible = false;
                    break;

                case 1:
                    TSearch1_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Visible = false;
                    LSearch_Pardakht_Chek.Visible = false;
                    break;

                case 2:
                    TSearch1_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Visible = false;
                    LSearch_Pardakht_Chek.Visible = false;
                    break;


                case 3:
                    TSearch1_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Visible = false;
                    LSearch_Pardakht_Chek.Visible = false;
                    break;

                // Indices 4, 5 and 6 match the range cases in btnSearch_Pardakht_Check_Click:
                // amount, Date_PA and Dt_S_P_Ch.
                case 4:
                    TSearch1_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Visible = true;
                    LSearch_Pardakht_Chek.Visible = true;
                    break;


                case 5:
                    TSearch1_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Visible = true;
                    LSearch_Pardakht_Chek.Visible = true;
                    break;


                case 6:
                    TSearch1_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Visible = true;
                    LSearch_Pardakht_Chek.Visible = true;
                    break;

                case 7:
                    TSearch1_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Visible = false;
                    LSearch_Pardakht_Chek.Visible = false;
                    break;


                case 8:
                    TSearch1_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Text = "";
                    TSearch2_Pardakht_Chek.Visible = false;
                    LSearch_Pardakht_Chek.Visible = false;
                    break;


            }
        }


        /// <summary>
        /// Follows the same steps as the Daryaft search, but uses the payment columns,
        /// rdoEnglish_V_P_Ch and the payment procedure. It also enables or disables the print
        /// button.
        /// </summary>
        private void btnSearch_Pardakht_Check_Click(object sender, EventArgs e)
        {

            try
            {

                // Indices 0 to 4 assign Sort. Other values keep the shared Sort from the previous
                // search.
                if (cmbSort_Pardakht_Chek.SelectedIndex == 0)
                    Sort = "order by N_Ch";
                else if (cmbSort_Pardakht_Chek.SelectedIndex == 1)
                    Sort = "order by M_P_Ch";
                else if (cmbSort_Pardakht_Chek.SelectedIndex == 2)
                    Sort = "order by Date_PA";
                else if (cmbSort_Pardakht_Chek.SelectedIndex == 3)
                    Sort = "order by Dt_S_P_Ch";
                else if (cmbSort_Pardakht_Chek.SelectedIndex == 4)
                    Sort = "order by ID_tbl_PA";




                Pardakht_Chek_Query = "";

                switch (cmbSearch_Pardakht_Chek.SelectedIndex)
                {

                    case 0:
                        if (TSearch1_Pardakht_Chek.Text != "")
                        {

                            Pardakht_Chek_Query = "AND(L_rdoPersian_V_P_Ch LIKE N'%" + Sql_Safe(TSearch1_Pardakht_Chek.Text) +
                                "%')";
                        }
                        break;

                    case 1:
                        if (TSearch1_Pardakht_Chek.Text != "")
                        {

                            Pardakht_Chek_Query = "AND(N_Ch LIKE N'%" + Sql_Safe(TSearch1_Pardakht_Chek.Text) + "%')";
                        }
                        break;

                    case 2:
                        if (TSearch1_Pardakht_Chek.Text != "")
                        {

                            Pardakht_Chek_Query = "AND(Desc_P_Ch LIKE N'%" + Sql_Safe(TSearch1_Pardakht_Chek.Text) + "%')";
                        }
                        break;


                    case 3:
                        if (TSearch1_Pardakht_Chek.Text != "")
                        {

                            Pardakht_Chek_Query = "AND(Name_TarafHesab LIKE N'%" + Sql_Safe(TSearch1_Pardakht_Chek.Text) + "%')";
                        }
                        break;


                    // For example, "1000" alone gives AND(M_P_Ch LIKE N'%1000%'). Adding "5000" in
                    // the second box replaces it with AND(M_P_Ch BETWEEN N'1000' and N'5000').
                    case 4:
                        if (TSearch1_Pardakht_Chek.Text != "")
                        {

                            Pardakht_Chek_Query = "AND(M_P_Ch LIKE N'%" + Sql_Safe(TSearch1_Pardakht_Chek.Text) + "%')";
                        }
                        if (TSearch1_Pardakht_Chek.Text != "" && TSearch2_Pardakht_Chek.Text != "")
                        {

                            Pardakht_Chek_Query = "AND(M_P_Ch BETWEEN N'" + Sql_Safe(TSearch1_Pardakht_Chek.Text) + "' and N'" + Sql_Safe(TSearch2_Pardakht_Chek.Text) + "')";
                        }
                        break;

                    case 5:
                        if (TSearch1_Pardakht_Chek.Text != "")
                        {

                            Pardakht_Chek_Query = "AND(Date_PA LIKE N'%" + Sql_Safe(TSearch1_Pardakht_Chek.Text) + "%')";
                        }
                        if (TSearch1_Pardakht_Chek.Text != "" && TSearch2_Pardakht_Chek.Text != "")
                        {

                            Pardakht_Chek_Query = "AND(Date_PA BETWEEN N'" + Sql_Safe(TSearch1_Pardakht_Chek.Text) + "' and N'" + Sql_Safe(TSearch2_Pardakht_Chek.Text) + "')";
                        }
                        break;


                    case 6:
                        if (TSearch1_Pardakht_Chek.Text != "")
                        {

                            Pardakht_Chek_Query = "AND(Dt_S_P_Ch LIKE N'%" + Sql_Safe(TSearch1_Pardakht_Chek.Text) + "%')";
                        }
                        if (TSearch1_Pardakht_Chek.Text != "" && TSearch2_Pardakht_Chek.Text != "")
                        {

                            Pardakht_Chek_Query = "AND(Dt_S_P_Ch BETWEEN N'" + Sql_Safe(TSearch1_Pardakht_Chek.Text) + "' and N'" + Sql_Safe(TSearch2_Pardakht_Chek.Text) + "')";
                        }
                        break;

                    // Matches ID_tbl_PA as text with LIKE, so "12" also finds 112 and 1203.
                    case 7:
                        if (TSearch1_Pardakht_Chek.Text != "")
                        {

                            Pardakht_Chek_Query = "AND(ID_tbl_PA LIKE N'%" + Sql_Safe(TSearch1_Pardakht_Chek.Text) + "%')";
                        }
                        break;

                    case 8:
                        if (TSearch1_Pardakht_Chek.Text != "")
                        {

                            Pardakht_Chek_Query = "AND(Username LIKE N'%" + Sql_Safe(TSearch1_Pardakht_Chek.Text) + "%')";
                        }
                        break;

                }

                // The order is filter, status fragment, then sort, so the order by clause ends the
                // string.
                Pardakht_Chek_Query = Pardakht_Chek_Query + rdoEnglish_V_P_Ch + Sort;

                dtPardakht_Chek = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Search_Pardakht_Check", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Pardakht_Chek_Query, "frmChek");
                DGPardakht_Chek.DataSource = dtPardakht_Chek;

                // The first row's J_F fills the total box. With no rows, the total is "0" and
                // edit, export and print are disabled.
                if (DGPardakht_Chek.Rows.Count > 0)
                {
                    txtJam_Mablagh_Chek_P.Text = dtPardakht_Chek.Rows[0]["J_F"].ToString();
                    btnEdit_Pardakht_Chek.Enabled = true;
                    btnExport_Excel_Pardakht_Chek.Enabled = true;
                    btnPrint_List_Pardakht_Chek.Enabled = true;
                }
                else
                {
                    txtJam_Mablagh_Chek_P.Text = "0";
                    btnEdit_Pardakht_Chek.Enabled = false;
                    btnExport_Excel_Pardakht_Chek.Enabled = false;
                    btnPrint_List_Pardakht_Chek.Enabled = false;
                }





            }
            catch (Exception ee)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ee.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);



            }



        }


        /// <summary>
        /// Prints the last payment search result with report key PCh_List. An empty result opens
        /// nothing.
        /// </summary>
        private void btnPrint_List_Pardakht_Chek_Click(object sender, EventArgs e)
        {


            try
            {

                if (dtPardakht_Chek.Rows.Count > 0)
                {
                    // The search combo's text is passed as a report argument only when a search
                    // box holds non-blank text.
                    if (TSearch1_Pardakht_Chek.Text.Trim() == "" && TSearch2_Pardakht_Chek.Text.Trim() == "")
                        new Reports.frmReport_Factor(dtPardakht_Chek, "لیست چک های پرداختنی", "", "", "PCh_List").ShowDialog();
                    else
                        new Reports.frmReport_Factor(dtPardakht_Chek, "لیست چک های پرداختنی", cmbSearch_Pardakht_Chek.Text, "", "PCh_List").ShowDialog();
                }


            }
            catch (Exception ee)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ee.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }


        }


        /// <summary>
        /// Shows the print tooltip again on each hover over the button.
        /// </summary>
        private void btnPrint_List_Pardakht_Chek_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست چک های پرداختنی Ctrl+P", btnPrint_List_Pardakht_Chek);
        }

        /// <summary>
        /// Shows the export tooltip again on each hover over the button.
        /// </summary>
        private void btnExport_Excel_Pardakht_Chek_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست چک های پرداختنی Ctrl+E+P", btnExport_Excel_Pardakht_Chek);
        }

        /// <summary>
        /// The stored value drops the "1" suffix of the control name, so rdoPas_Shode1 matches rows
        /// whose rdoEnglish_V_P_Ch is N'rdoPas_Shode'. The same holds for the five handlers below.
        /// </summary>
        private void rdoPas_Shode1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoPas_Shode1.Checked)
                rdoEnglish_V_P_Ch = "AND(rdoEnglish_V_P_Ch=N'rdoPas_Shode')";
        }


        /// <summary>
        /// Unlike rdoPas_Nashode on the Daryaft side, this is a plain equality on the status
        /// column, with no tbl_Khrj_Ch subquery.
        /// </summary>
        private void rdoPas_Nashode1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoPas_Nashode1.Checked)
                rdoEnglish_V_P_Ch = "AND(rdoEnglish_V_P_Ch=N'rdoPas_Nashode')";
        }

        /// <summary>
        /// Sets the fragment for the rdoNagdi status value. It takes effect at the next search.
        /// </summary>
        private void rdoNagdi1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNagdi1.Checked)
                rdoEnglish_V_P_Ch = "AND(rdoEnglish_V_P_Ch=N'rdoNagdi')";
        }

        /// <summary>
        /// Sets the fragment for the rdoTazmini status value.
        /// </summary>
        private void rdoTazmini1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoTazmini1.Checked)
                rdoEnglish_V_P_Ch = "AND(rdoEnglish_V_P_Ch=N'rdoTazmini')";
        }

        /// <summary>
        /// Sets the fragment for the rdoBargashti status value.
        /// </summary>
        private void rdoBargashti1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBargashti1.Checked)
                rdoEnglish_V_P_Ch = "AND(rdoEnglish_V_P_Ch=N'rdoBargashti')";
        }

        /// <summary>
        /// Sets the fragment for the rdoBatel_Shode status value.
        /// </summary>
        private void rdoBatel_Shode1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBatel_Shode1.Checked)
                rdoEnglish_V_P_Ch = "AND(rdoEnglish_V_P_Ch=N'rdoBatel_Shode')";
        }





    }
}
