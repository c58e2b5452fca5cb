/*
 * Fills the internal and external sales grids for one season of a year and manages the per-grid
 * selection and PanjDarsad flag checkboxes on the form. Load_DForosh and Load_VForosh turn the
 * year, season, controlled-state and sort combo boxes into SQL filter fragments, join them with
 * "@", pass them to Exec_Proc_Func_Sql_class.Factors, bind the returned table and copy its
 * first-row totals into text boxes. btnShow_Click runs the four loaders and locks the criteria
 * once any table has rows, and btnNew_Click unlocks them and resets the internal sections. The
 * checkbox and text handlers walk grid rows using the form's shared counter field i.
 */
using System;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmReport_Fasl : Form
    {
        /// <summary>
        /// Builds five filter fragments for the internal sales report, one per date column (Dt_F,
        /// Dt_FBB, Dt_Z, Dt_FF_KHed, Dt_FFB_KHed), and stores the result in the form field
        /// dtDForosh, which btnShow_Click and btnNew_Click use later.
        /// </summary>
        void Load_DForosh()
        {
            try
            {

                string Sort = "";
                string Dt1 = "";
                string Dt2 = "";
                string Dt3 = "";
                string Dt4 = "";
                string Dt5 = "";
                // Single quotes are doubled because the year is concatenated straight into SQL
                // string literals; a year of 1402 produces bounds such as N'1402/01/01'.
                string Year = txtYear.Text.Trim().Replace("'", "''");

                // Season index 0 to 3 selects months 01-03, 04-06, 07-09 or 10-12 of the typed
                // year. With no selection (-1) the fragments stay empty, so no date filter is
                // sent.
                switch (cmbFasl.SelectedIndex)
                {
                    case 0:
                        Dt1 = "AND(Dt_F Between N'" + Year + "/01/01' AND N'" + Year + "/03/31')";
                        Dt2 = "AND(Dt_FBB Between N'" + Year + "/01/01' AND N'" + Year + "/03/31')";
                        Dt3 = "AND(Dt_Z Between N'" + Year + "/01/01' AND N'" + Year + "/03/31')";
                        Dt4 = "AND(Dt_FF_KHed Between N'" + Year + "/01/01' AND N'" + Year + "/03/31')";
                        Dt5 = "AND(Dt_FFB_KHed Between N'" + Year + "/01/01' AND N'" + Year + "/03/31')";
                        break;
                    case 1:
                        Dt1 = "AND(Dt_F Between N'" + Year + "/04/01' AND N'" + Year + "/06/31')";
                        Dt2 = "AND(Dt_FBB Between N'" + Year + "/04/01' AND N'" + Year + "/06/31')";
                        Dt3 = "AND(Dt_Z Between N'" + Year + "/04/01' AND N'" + Year + "/06/31')";
                        Dt4 = "AND(Dt_FF_KHed Between N'" + Year + "/04/01' AND N'" + Year + "/06/31')";
                        Dt5 = "AND(Dt_FFB_KHed Between N'" + Year + "/04/01' AND N'" + Year + "/06/31')";
                        break;
                    case 2:
                        Dt1 = "AND(Dt_F Between N'" + Year + "/07/01' AND N'" + Year + "/09/30')";
                        Dt2 = "AND(Dt_FBB Between N'" + Year + "/07/01' AND N'" + Year + "/09/30')";
                        Dt3 = "AND(Dt_Z Between N'" + Year + "/07/01' AND N'" + Year + "/09/30')";
                        Dt4 = "AND(Dt_FF_KHed Between N'" + Year + "/07/01' AND N'" + Year + "/09/30')";
                        Dt5 = "AND(Dt_FFB_KHed Between N'" + Year + "/07/01' AND N'" + Year + "/09/30')";
                        break;
                    case 3:
                        Dt1 = "AND(Dt_F Between N'" + Year + "/10/01' AND N'" + Year + "/12/30')";
                        Dt2 = "AND(Dt_FBB Between N'" + Year + "/10/01' AND N'" + Year + "/12/30')";
                        Dt3 = "AND(Dt_Z Between N'" + Year + "/10/01' AND N'" + Year + "/12/30')";
                        Dt4 = "AND(Dt_FF_KHed Between N'" + Year + "/10/01' AND N'" + Year + "/12/30')";
                        Dt5 = "AND(Dt_FFB_KHed Between N'" + Year + "/10/01' AND N'" + Year + "/12/30')";
                        break;
                }
                //=======
                switch (cmbControled_Factor.SelectedIndex)
                {
                    // Index 0 adds nothing, so both controlled and uncontrolled invoices are
                    // returned; 1 and 2 add an N'True' or N'False' test on each section's own
                    // Conred column.
                    case 0:

                        break;
                    case 1:
                        Dt1 += "AND(Conred_F=N'True')";
                        Dt2 += "AND(Conred_FBB=N'True')";
                        Dt3 += "AND(Conred_Z=N'True')";
                        Dt4 += "AND(Conred_FF_KHed=N'True')";
                        Dt5 += "AND(Conred_FFB_KHed=N'True')";
                        break;
                    case 2:
                        Dt1 += "AND(Conred_F=N'False')";
                        Dt2 += "AND(Conred_FBB=N'False')";
                        Dt3 += "AND(Conred_Z=N'False')";
                        Dt4 += "AND(Conred_FF_KHed=N'False')";
                        Dt5 += "AND(Conred_FFB_KHed=N'False')";
                        break;
                }
                //=======
                Dt1 += "AND(Type_Forosh=N'Forosh_Dakheli')";
                // Only the first two fragments get a type filter, internal sales and internal
                // sales returns; the other three carry only the date and controlled clauses.
                Dt2 += "AND(Type_Bargasht_Forosh=N'Bargasht_Forosh_Dakheli')";


                // Sort starts empty, so with no sort selection the last piece sent is empty; the
                // leading space keeps "order by" apart from whatever it is appended to.
                switch (cmbSort.SelectedIndex)
                {
                    case 0:
                        Sort += " order by N_F";
                        break;
                    case 1:
                        Sort += " order by Dt_F";
                        break;
                    case 2:
                        Sort += " order by J_F";
                        break;
                }

                // The pieces are joined in a fixed order: five filters, then the order clause,
                // separated by "@". With season 0, year 1402 and no controlled filter, the first
                // piece is AND(Dt_F Between N'1402/01/01' AND
                // N'1402/03/31')AND(Type_Forosh=N'Forosh_Dakheli'). Reordering or adding pieces
                // shifts every position the receiver sees.
                Sort = Dt1 + "@" + Dt2 + "@" + Dt3 + "@" + Dt4 + "@" + Dt5 + "@" + Sort;
                // "ForoshD" and the current fiscal-year id Global_ID_tbl_SalMaly go to the same
                // procedure that Load_VForosh calls with "ForoshV".
                dtDForosh = Exec_Proc_Func_Sql_class.Factors("Proc_Report_Fasl", "ForoshD", 0, Global_ID_tbl_SalMaly, Sort, "frmReport_Fasl");
                dgDForosh.DataSource = dtDForosh;
                // The five total columns are read from the first row only. An empty result writes
                // "0" to every box, so totals from an earlier query are not left on screen.
                if (dtDForosh.Rows.Count > 0)
                {
                    txtJM_DF.Text = dtDForosh.Rows[0]["J_JM_F"].ToString();
                    txtJAv_DF.Text = dtDForosh.Rows[0]["J_JAv_F"].ToString();
                    txtJ_Hz_DF.Text = dtDForosh.Rows[0]["J_J_Hz_F"].ToString();
                    txtTkh_A_DF.Text = dtDForosh.Rows[0]["J_Tkh_A_F"].ToString();
                    txtJ_DF.Text = dtDForosh.Rows[0]["J_J_F"].ToString();
                }
                else
                {
                    txtJM_DF.Text = "0";
                    txtJAv_DF.Text = "0";
                    txtJ_Hz_DF.Text = "0";
                    txtTkh_A_DF.Text = "0";
                    txtJ_DF.Text = "0";
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not rethrown, so btnShow_Click continues
                // with the next loader.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }


        /// <summary>
        /// Mirrors Load_DForosh for external sales: two fragments on Dt_F and Dt_FBB with the
        /// Khareji type values, mode "ForoshV", the dtVForosh field and the _VF total boxes.
        /// </summary>
        void Load_VForosh()
        {
            try
            {
                string Sort = "";
                string Dt1 = "";
                string Dt2 = "";
                string Year = txtYear.Text.Trim().Replace("'", "''");



                // Uses the same season-to-month mapping as Load_DForosh; an unselected season
                // leaves both fragments without a date range.
                switch (cmbFasl.SelectedIndex)
                {

                    case 0:
                        Dt1 = "AND(Dt_F Between N'" + Year + "/01/01' AND N'" + Year + "/03/31')";
                        Dt2 = "AND(Dt_FBB Between N'" + Year + "/01/01' AND N'" + Year + "/03/31')";

                        break;
                    case 1:
                        Dt1 = "AND(Dt_F Between N'" + Year + "/04/01' AND N'" + Year + "/06/31')";
                        Dt2 = "AND(Dt_FBB Between N'" + Year + "/04/01' AND N'" + Year + "/06/31')";
                        break;
                    case 2:
                        Dt1 = "AND(Dt_F Between N'" + Year + "/07/01' AND N'" + Year + "/09/30')";
                        Dt2 = "AND(Dt_FBB Between N'" + Year + "/07/01' AND N'" + Year + "/09/30')";
                        break;
                    case 3:
                        Dt1 = "AND(Dt_F Between N'" + Year + "/10/01' AND N'" + Year + "/12/30')";
                        Dt2 = "AND(Dt_FBB Between N'" + Year + "/10/01' AND N'" + Year + "/12/30')";
                        break;
                }
                //=======
                switch (cmbControled_Factor.SelectedIndex)
                {
                    case 0:

                        break;
                    case 1:
                        Dt1 += "AND(Conred_F=N'True')";
                        Dt2 += "AND(Conred_FBB=N'True')";
                        break;
                    case 2:
                        Dt1 += "AND(Conred_F=N'False')";
                        Dt2 += "AND(Conred_FBB=N'False')";
                        break;
                }
                //=======
                Dt1 += "AND(Type_Forosh=N'Forosh_Khareji')";
                Dt2 += "AND(Type_Bargasht_Forosh=N'Bargasht_Forosh_Khareji')";


                switch (cmbSort.SelectedIndex)
                {
                    case 0:
                        Sort += " order by N_F";
                        break;
                    case 1:
                        Sort += " order by Dt_F";
                        break;
                    case 2:
                        Sort += " order by J_F";
                        break;
                }
                // Only three "@"-separated pieces are sent: the two filters, then the order
                // clause.
                Sort = Dt1 + "@" + Dt2 + "@" + Sort;
                dtVForosh = Exec_Proc_Func_Sql_class.Factors("Proc_Report_Fasl", "ForoshV", 0, Global_ID_tbl_SalMaly, Sort, "frmReport_Fasl");
                dgVForosh.DataSource = dtVForosh;
                // As in Load_DForosh, totals come from the first row, and an empty result resets
                // all five boxes to "0".
                if (dtVForosh.Rows.Count > 0)
                {
                    txtJM_VF.Text = dtVForosh.Rows[0]["J_JM_F"].ToString();
                    txtJAv_VF.Text = dtVForosh.Rows[0]["J_JAv_F"].ToString();
                    txtJ_Hz_VF.Text = dtVForosh.Rows[0]["J_J_Hz_F"].ToString();
                    txtTkh_A_VF.Text = dtVForosh.Rows[0]["J_Tkh_A_F"].ToString();
                    txtJ_VF.Text = dtVForosh.Rows[0]["J_J_F"].ToString();
                }
                else
                {
                    txtJM_VF.Text = "0";
                    txtJAv_VF.Text = "0";
                    txtJ_Hz_VF.Text = "0";
                    txtTkh_A_VF.Text = "0";
                    txtJ_VF.Text = "0";
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }


        /// <summary>
        /// Sets the Select_dgDKharid cell of every row to the checkbox state. The counter i is a
        /// form field shared by all of these loops, which run one at a time on the UI thread.
        /// </summary>
        private void chkSend_DKharid_CheckedChanged(object sender, EventArgs e)
        {
            ///========================= فاکتورهای خرید داخلی
            try
            {
                for (i = 0; i < dgDKharid.Rows.Count; i++)
                    if (chkSend_DKharid.Checked == true)
                        dgDKharid["Select_dgDKharid", i].Value = true;
                    else
                        dgDKharid["Select_dgDKharid", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        private void chkPanj_Darsad_DKharid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The threshold is parsed after commas are removed, so "1,500,000" becomes
                // 1500000. Non-numeric text throws before the loop starts, leaving every flag as
                // it was and showing the error.
                double _Check = double.Parse(txtTajmi_Factorha_DKharid.Text.Trim().Replace(",", ""));

                for (i = 0; i < dgDKharid.Rows.Count; i++)
                    if (chkPanj_Darsad_DKharid.Checked == true)
                    {
                        // When the box is checked, only rows whose J_F_Kh_dgDKharid value is at or
                        // below the threshold are set to true; rows above it keep their current
                        // flag. With a threshold of 1000, a row of 800 is flagged and a row of
                        // 1200 is untouched. Unchecking clears the flag on every row.
                        if (double.Parse(dgDKharid["J_F_Kh_dgDKharid", i].Value.ToString().Trim().Replace(",", "")) <= _Check)
                        {
                            dgDKharid["PanjDarsad_dgDKharid", i].Value = chkPanj_Darsad_DKharid.Checked;
                        }
                    }
                    else
                        dgDKharid["PanjDarsad_dgDKharid", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        private void txtTajmi_Factorha_DKharid_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any threshold edit unchecks the box and clears all flags. If the box was
                // checked, this assignment raises its CheckedChanged handler, which parses the new
                // text first, and the loop below then clears the flags in any case.
                chkPanj_Darsad_DKharid.Checked = false;
                for (i = 0; i < dgDKharid.Rows.Count; i++)
                    dgDKharid["PanjDarsad_dgDKharid", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }
        /// ================
        private void chkSend_VKharid_CheckedChanged(object sender, EventArgs e)
        {
            ///========================= فاکتورهای خرید خارجی
            try
            {
                // Same select-all behaviour as the internal purchase grid, applied to
                // Select_dgVKharid.
                for (i = 0; i < dgVKharid.Rows.Count; i++)
                    if (chkSend_VKharid.Checked == true)
                        dgVKharid["Select_dgVKharid", i].Value = true;
                    else
                        dgVKharid["Select_dgVKharid", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        private void chkPanj_Darsad_VKharid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Threshold for the external purchase grid, parsed the same way as for the
                // internal one.
                double _Check = double.Parse(txtTajmi_Factorha_VKharid.Text.Trim().Replace(",", ""));

                for (i = 0; i < dgVKharid.Rows.Count; i++)
                    if (chkPanj_Darsad_VKharid.Checked == true)
                    {
                        // Rows at or below the threshold are flagged and rows above keep their
                        // flag; unchecking clears every row.
                        if (double.Parse(dgVKharid["J_F_Kh_dgVKharid", i].Value.ToString().Trim().Replace(",", "")) <= _Check)
                        {
                            dgVKharid["PanjDarsad_dgVKharid", i].Value = chkPanj_Darsad_VKharid.Checked;
                        }
                    }
                    else
                        dgVKharid["PanjDarsad_dgVKharid", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        private void txtTajmi_Factorha_VKharid_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Editing the threshold unchecks the box and clears every PanjDarsad_dgVKharid
                // cell.
                chkPanj_Darsad_VKharid.Checked = false;
                for (i = 0; i < dgVKharid.Rows.Count; i++)
                    dgVKharid["PanjDarsad_dgVKharid", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }






        //=====================
        private void chkSend_DForosh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Select-all for the internal sales grid; every row's Select_dgDForosh cell
                // follows the checkbox.
                for (i = 0; i < dgDForosh.Rows.Count; i++)
                    if (chkSend_DForosh.Checked == true)
                        dgDForosh["Select_dgDForosh", i].Value = true;
                    else
                        dgDForosh["Select_dgDForosh", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        private void chkPanj_Darsad_DForosh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The threshold text must parse as a number once commas are stripped, or the error
                // is shown and no flags change.
                double _Check = double.Parse(txtTajmi_Factorha_DForosh.Text.Trim().Replace(",", ""));

                for (i = 0; i < dgDForosh.Rows.Count; i++)
                    if (chkPanj_Darsad_DForosh.Checked == true)
                    {
                        // The comparison uses the J_F_dgDForosh cell, and only rows at or below
                        // the threshold are set.
                        if (double.Parse(dgDForosh["J_F_dgDForosh", i].Value.ToString().Trim().Replace(",", "")) <= _Check)
                            dgDForosh["PanjDarsad_dgDForosh", i].Value = chkPanj_Darsad_DForosh.Checked;
                    }
                    else
                        dgDForosh["PanjDarsad_dgDForosh", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        private void txtTajmi_Factorha_DForosh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Threshold edits reset the internal sales checkbox and clear every flag in that
                // grid.
                chkPanj_Darsad_DForosh.Checked = false;
                for (i = 0; i < dgDForosh.Rows.Count; i++)
                    dgDForosh["PanjDarsad_dgDForosh", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }
        //****
        private void chkSend_VForosh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Select-all for the external sales grid.
                for (i = 0; i < dgVForosh.Rows.Count; i++)
                    if (chkSend_VForosh.Checked == true)
                        dgVForosh["Select_dgVForosh", i].Value = true;
                    else
                        dgVForosh["Select_dgVForosh", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        private void chkPanj_Darsad_VForosh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same threshold rule as the other grids, read from txtTajmi_Factorha_VForosh.
                double _Check = double.Parse(txtTajmi_Factorha_VForosh.Text.Trim().Replace(",", ""));

                for (i = 0; i < dgVForosh.Rows.Count; i++)
                    if (chkPanj_Darsad_VForosh.Checked == true)
                    {
                        if (double.Parse(dgVForosh["J_F_dgVForosh", i].Value.ToString().Trim().Replace(",", "")) <= _Check)
                            dgVForosh["PanjDarsad_dgVForosh", i].Value = chkPanj_Darsad_VForosh.Checked;
                    }
                    else
                        dgVForosh["PanjDarsad_dgVForosh", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        private void txtTajmi_Factorha_VForosh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Threshold edits reset the external sales checkbox and clear every flag in that
                // grid.
                chkPanj_Darsad_VForosh.Checked = false;
                for (i = 0; i < dgVForosh.Rows.Count; i++)
                    dgVForosh["PanjDarsad_dgVForosh", i].Value = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Returns the form to the editable state. Only the internal purchase and internal sales
        /// tables, grids, checkboxes and totals are reset here.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            //*********************************************** DKharid

            dtDKharid.Dispose(); dtDForosh.Dispose();

            // Unbinding clears the grids so the disposed tables are no longer shown.
            dgDKharid.DataSource = null; dgDForosh.DataSource = null; 

            //=========================BTN
            txtYear.ReadOnly = false; cmbFasl.Enabled = true; cmbControled_Factor.Enabled = true; cmbSort.Enabled = true;

            // Show is re-enabled and Send is disabled until a new load returns rows.
            btnShow.Enabled = true; btnSend.Enabled = false;



            //*********************************************** D_Kharid
            chkSend_DKharid.Checked = false; chkPanj_Darsad_DKharid.Checked = false;

            // Setting the threshold text to "0" raises its TextChanged handler, which unchecks the
            // flag box and loops over the grid, now unbound.
            txtTajmi_Factorha_DKharid.Text = "0";
            txtJM_F_DKh.Text = "0"; txtJAv_F_DKh.Text = "0"; txtJ_Hz_F_DKh.Text = "0"; txtTkh_A_F_DKh.Text = "0"; txtJ_F_DKh.Text = "0";



            //*********************************************** D_Forosh
            chkSend_DForosh.Checked = false; chkPanj_Darsad_DForosh.Checked = false;

            txtTajmi_Factorha_DForosh.Text = "0";
            txtJM_DF.Text = "0"; txtJAv_DF.Text = "0"; txtJ_Hz_DF.Text = "0"; txtTkh_A_DF.Text = "0"; txtJ_DF.Text = "0";
        }

        /// <summary>
        /// Loads the internal purchase, external purchase, internal sales and external sales
        /// sections in that order; each loader handles its own errors.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // The wait cursor covers all four queries and is restored at the end.
            this.Cursor = Cursors.WaitCursor;
            //============================================ خواندن فاکتورها
            Load_DKharid();
            Load_VKharid();
            Load_DForosh();
            Load_VForosh();

            //============ قفل ها

            if (dtDKharid.Rows.Count > 0 || dtVKharid.Rows.Count > 0 || dtDForosh.Rows.Count > 0 || dtVForosh.Rows.Count > 0)
            {
                // Criteria lock only when at least one of the four tables has rows, so the data
                // shown cannot drift from the inputs before Send. If all four are empty, the
                // inputs stay editable and Show stays enabled for another try.
                txtYear.ReadOnly = true; cmbFasl.Enabled = false; cmbControled_Factor.Enabled = false; cmbSort.Enabled = false;

                btnShow.Enabled = false; btnSend.Enabled = true;
            }
            //====================
            this.Cursor = Cursors.Default;
        }
    }
}
