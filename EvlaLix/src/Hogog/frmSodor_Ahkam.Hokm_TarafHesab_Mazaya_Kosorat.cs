/*
 * Fills the form's controls from one stored record of Proc_tbl_Sdr_Hkm, keeps the dgTarafHesab
 * selection grid filtered by a search box, and tidies the amount columns of the dgMazayaye_Mostar
 * and dgKosorat_Mostr grids. Load_Info_Hokm copies row 0 of dtsodor_Hokm into the controls and
 * then ticks the grid row whose Code_TarafHesab matches the loaded code. Load_List_TarafHesab
 * rebuilds dtTarafhesab from the search text and rebinds the grid, so every reload clears earlier
 * ticks. Each amount grid shows its values with thousands separators while formatting, and after
 * an edit stores them back as plain number strings.
 */
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DorlaRex;

namespace EvlaLix.Hogog
{
    public partial class frmSodor_Ahkam : Form
    {
        /// <summary>
        /// Takes the record from the "Load" call for ID_tbl_Sdr_Hkm1 and the current
        /// Global_ID_tbl_SalMaly, and reads only Rows[0]. Any exception stops the fill at the
        /// failing field and shows the message, leaving earlier controls set and later ones
        /// untouched. Such an exception can come from an empty result, an index out of range or a
        /// value that int.Parse or Convert.ToBoolean cannot read.
        /// </summary>
        void Load_Info_Hokm()
        {
            try
            {
                dtsodor_Hokm = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm","Load", ID_tbl_Sdr_Hkm1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,"", "frmSodor_Ahkam");
                // Keeps Dt_Up, Tm_Up and ID_tbl_Users_Up as they stand when the record is loaded.
                dt_Old_Update = sodor_Hokm_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString());

                cmbN_Sdr_Hkm.Text = dtsodor_Hokm.Rows[0]["N_Sdr_Hkm"].ToString();
                // Index 0 makes Load_List_TarafHesab match on Name_TarafHesab, which is the value
                // written into the search box on the next line.
                cmbSearch_TarafHesab.SelectedIndex = 0;
                txtSearch_TarafHesab.Text = dtsodor_Hokm.Rows[0]["Name_TarafHesab"].ToString();
                txtCode_TarafHesab.Text = dtsodor_Hokm.Rows[0]["Code_TarafHesab"].ToString();
                // Marks as selected the employee grid row whose code matches the decree's employee.
                for (int r = 0; r < dgTarafHesab.Rows.Count; r++)
                    if (Convert.ToString(dgTarafHesab["Code_TarafHesab", r].Value) == txtCode_TarafHesab.Text)
                        dgTarafHesab["Select_TarafHesab", r].Value = true;
                // Setting cmbHokm.SelectedValue can raise cmbHokm_SelectedIndexChanged, which
                // shows its warning only when First_Load_Page is false.
                cmbHokm.SelectedValue = int.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Hkm"].ToString());
                cmbMahaleKhedmat.SelectedValue = int.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Mhl_Khdmt"].ToString());
                cmbVahedhaye_Sazemany.SelectedValue = int.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_VSzman"].ToString());
                cmbMashagel_Sazemany.SelectedValue = int.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_MshSzman"].ToString());
                // The stored integer is used directly as a list position, so it must lie between 0
                // and Items.Count - 1. Any other value throws and ends the fill through the catch.
                cmbType_Estekhdam.SelectedIndex = int.Parse(dtsodor_Hokm.Rows[0]["Type_Estekhdam"].ToString());
                cmbType_Gard.SelectedIndex = int.Parse(dtsodor_Hokm.Rows[0]["Type_Gard"].ToString());
                txtGrp.Text = dtsodor_Hokm.Rows[0]["Grp"].ToString();
                txtPye.Text = dtsodor_Hokm.Rows[0]["Pye"].ToString();
                txtDt_Sdr.Text = dtsodor_Hokm.Rows[0]["Dt_Sdr"].ToString();
                txtDt_RSdr.Text= dtsodor_Hokm.Rows[0]["Dt_RSdr"].ToString();
                txtDt_ESdr.Text = dtsodor_Hokm.Rows[0]["Dt_ESdr"].ToString();
                txtDt_BSdr.Text = dtsodor_Hokm.Rows[0]["Dt_BSdr"].ToString();
                txtDt_TSdr.Text = dtsodor_Hokm.Rows[0]["Dt_TSdr"].ToString();
                txtMblgHog_P_Roz.Text = dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString();
                txtMblg_PMorkhsi_Roz.Text = dtsodor_Hokm.Rows[0]["Mblg_PMorkhsi_Roz"].ToString();
                txtMblg_PGhybt_Roz.Text = dtsodor_Hokm.Rows[0]["Mblg_PGhybt_Roz"].ToString();
                txtMblg_PMamor_Roz.Text = dtsodor_Hokm.Rows[0]["Mblg_PMamor_Roz"].ToString();
                txtMblg_PEzaf_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Sat"].ToString();
                txtMblg_PEzaf_Kar_Tatil_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Kar_Tatil_Sat"].ToString();
                txtMblg_PKar_Tatil_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PKar_Tatil_Sat"].ToString();
                txtHog_P_Sat.Text = dtsodor_Hokm.Rows[0]["Hog_P_Sat"].ToString();
                txtMblg_PTakh_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PTakh_Sat"].ToString();
                txtMblg_PKasr_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PKasr_Sat"].ToString();
                txtMblg_PMamor_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PMamor_Sat"].ToString();
                txtMblg_PEzaf_Tld_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Tld_Sat"].ToString();
                cmbType_Vorod_Khoroj.SelectedIndex = int.Parse(dtsodor_Hokm.Rows[0]["Type_Vorod_Khoroj"].ToString());
                cmbBime.SelectedValue = int.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Bime"].ToString());
                cmbType_Bime_Darayi.SelectedIndex = int.Parse(dtsodor_Hokm.Rows[0]["Type_Bime_Darayi"].ToString());
                // Convert.ToBoolean on a string accepts only "True" or "False", in any case. Text
                // such as "1" throws a FormatException.
                chkBime_Mzy.Checked = Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkBime_Mzy"].ToString());
                txtHog_PRoz_Bime.Text = dtsodor_Hokm.Rows[0]["Hog_PRoz_Bime"].ToString();
                cmbType_Malyat.SelectedIndex= int.Parse(dtsodor_Hokm.Rows[0]["Type_Malyat"].ToString());
                txtD_Mlyat.Text = dtsodor_Hokm.Rows[0]["D_Mlyat"].ToString();
                txtD_Moaf.Text = dtsodor_Hokm.Rows[0]["D_Moaf"].ToString();
                rdoMala_Ba_Karkard.Checked= Convert.ToBoolean(dtsodor_Hokm.Rows[0]["rdoMala_Ba_Karkard"].ToString());
                rdoMala_Ba_Karkard_Bim.Checked = Convert.ToBoolean(dtsodor_Hokm.Rows[0]["rdoMala_Ba_Karkard_Bim"].ToString());
                txtMoaf_DMal_Mzy_GMzy.Text = dtsodor_Hokm.Rows[0]["Moaf_DMal_Mzy_GMzy"].ToString();
                txtMoaf_MMal_Mzy_GMzy.Text = dtsodor_Hokm.Rows[0]["Moaf_MMal_Mzy_GMzy"].ToString();
                chkEzaf_K_B.Checked = Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_K_B"].ToString());
                chkEzaf_T_B.Checked = Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_T_B"].ToString());
                chkEzaf_M_B.Checked = Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_M_B"].ToString());
                chkEzaf_K_M.Checked = Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_K_M"].ToString());
                chkEzaf_T_M.Checked = Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_T_M"].ToString());
                chkM_M.Checked = Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkM_M"].ToString());
                txtMbg_M_M.Text = dtsodor_Hokm.Rows[0]["Mbg_M_M"].ToString();
                // The two Zakh_Mablag boxes below are filled even when index 0 leaves them hidden
                // by cmbType_Zakhire_Mablag_SelectedIndexChanged.
                cmbType_Zakh_Mablag.SelectedIndex = int.Parse(dtsodor_Hokm.Rows[0]["Type_Zakh_Mablag"].ToString());
                txtZakh_Mablag1.Text = dtsodor_Hokm.Rows[0]["Zakh_Mablag1"].ToString();
                txtZakh_Mablag2.Text = dtsodor_Hokm.Rows[0]["Zakh_Mablag2"].ToString();

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }



        /// <summary>
        /// Warns and reruns txtMblgHog_P_Roz_Leave only after the first load, and only when a value
        /// is selected and the visible text is not blank. This keeps the load-time assignment in
        /// Load_Info_Hokm and a cleared combo from raising the warning. The leave handler is called
        /// with null sender and args.
        /// </summary>
        private void cmbHokm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (First_Load_Page == false && cmbHokm.SelectedValue != null && cmbHokm.Text.Trim() != "")
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".تنظیمات حکم پرسنلی با تغییر نوع حکم تغییر خواهد یافت", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                txtMblgHog_P_Roz_Leave(null, null);
            }
        }

        #region کارکنان

        /// <summary>
        /// Lists tbl_TarafHesab rows with Karmand_TarafHesab=1 and State=1. A non-blank search is
        /// matched anywhere inside the column chosen by cmbSearch_TarafHesab: 0 searches the name,
        /// 1 the code, 2 CodeMelli_TarafHesab, and 3 Name_Group through the tbl_Group_TF join. A
        /// blank search loads every such row. With any other index and non-blank text, dtTarafhesab
        /// keeps its previous table, which is rebound unchanged.
        /// </summary>
        void Load_List_TarafHesab()
        {
            try
            {
                if (txtSearch_TarafHesab.Text.Trim() != "")
                {
                    // Doubling single quotes keeps the text inside the N'...' literal, so ab'c
                    // becomes ab''c.
                    string search = txtSearch_TarafHesab.Text.Replace("'", "''");

                    // Select_TarafHesab comes back as the text 'false', so each reload starts with
                    // every row unticked.
                    if (cmbSearch_TarafHesab.SelectedIndex == 0)
                        dtTarafhesab = s1_class.select("select ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,'false' as Select_TarafHesab from tbl_TarafHesab where Karmand_TarafHesab=1 and State=1 and Name_TarafHesab LIKE N'%" + search + "%'");

                    else if (cmbSearch_TarafHesab.SelectedIndex == 1)
                        dtTarafhesab = s1_class.select("select ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,'false' as Select_TarafHesab from tbl_TarafHesab where Karmand_TarafHesab=1 and State=1 and Code_TarafHesab LIKE N'%" + search + "%'");

                    else if (cmbSearch_TarafHesab.SelectedIndex == 2)
                        dtTarafhesab = s1_class.select("select ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,'false' as Select_TarafHesab from tbl_TarafHesab where Karmand_TarafHesab=1 and State=1 and CodeMelli_TarafHesab LIKE N'%" + search + "%'");

                    else if (cmbSearch_TarafHesab.SelectedIndex == 3)
                        dtTarafhesab = s1_class.select(@"select ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,'false' as Select_TarafHesab 
                                                                 from tbl_TarafHesab 
                                                                 inner join tbl_Group_TF on tbl_TarafHesab.ID_tbl_Group_TF=tbl_Group_TF.ID_tbl_Group_TF
                                                                 where Karmand_TarafHesab=1 and State=1 and Name_Group LIKE N'%" + search + "%'");
                }
                else
                    dtTarafhesab = s1_class.select("select ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,'false' as Select_TarafHesab from tbl_TarafHesab where Karmand_TarafHesab=1 and State=1");

                dgTarafHesab.DataSource = dtTarafhesab;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Ignores header clicks (RowIndex -1) and copies the code of the current row into
        /// txtCode_TarafHesab, the same box Load_Info_Hokm fills. Clicking does not change any
        /// Select_TarafHesab tick. A null code cell throws and shows the message.
        /// </summary>
        private void dgTarafHesab_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgTarafHesab.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    txtCode_TarafHesab.Text = dgTarafHesab["Code_TarafHesab", dgTarafHesab.CurrentRow.Index].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Every change to the search text requeries the database and rebinds the grid, dropping
        /// any ticks made so far.
        /// </summary>
        private void txtSearch_TarafHesab_TextChanged(object sender, EventArgs e)
        {
            Load_List_TarafHesab();
        }

        /// <summary>
        /// Sets Select_TarafHesab on every row currently in the grid to the checkbox state. Rows
        /// loaded by a later search start unticked regardless of the checkbox.
        /// </summary>
        private void chkSerach_Tarafhesab_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgTarafHesab.Rows.Count; i++)
            {
                if (chkSerach_Tarafhesab.Checked == true)
                    dgTarafHesab["Select_TarafHesab", i].Value = true;
                else
                    dgTarafHesab["Select_TarafHesab", i].Value = false;
            }
        }

        #endregion


        #region حقوق

        /// <summary>
        /// Index 0 hides both amount boxes and their label, and any other index shows them. Their
        /// text is kept either way.
        /// </summary>
        private void cmbType_Zakhire_Mablag_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType_Zakh_Mablag.SelectedIndex == 0)
            {
                txtZakh_Mablag1.Visible = false;
                lblType_Zakhire_Mablag.Visible = false;
                txtZakh_Mablag2.Visible = false;
            }
            else
            {
                txtZakh_Mablag1.Visible = true;
                lblType_Zakhire_Mablag.Visible = true;
                txtZakh_Mablag2.Visible = true;
            }
        }

        #endregion

        #region مزایا و کسورات ثانوی
        /// <summary>
        /// Only the displayed value changes, not the stored one. Column 0 shows RowIndex + 1, and
        /// Mbg_MzyMostr is shown rounded with thousands separators, so 1234567.6 appears as
        /// 1,234,568. If parsing fails, the catch writes "0" into the row's stored value.
        /// </summary>
        private void dgMazayaye_Mostar_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {

                {
                         // Shows the row number in the first column on every formatting pass,
                         // so numbering follows the current row order, e.g. the third row always
                         // shows 3.
                         if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                             e.Value = e.RowIndex + 1;

                    // The amount column's index is looked up through a cell of the row being
                    // formatted, then compared with the column being formatted.
                    if (e.ColumnIndex == dgMazayaye_Mostar["Mbg_MzyMostr", e.RowIndex].ColumnIndex)
                    {
                        if (e.Value != null && e.Value.ToString() != string.Empty)
                            e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                    }
                }
            }
            catch (Exception ex)
            {
                dgMazayaye_Mostar["Mbg_MzyMostr", e.RowIndex].Value  =  "0";
            }
        }
        /// <summary>
        /// After any edit, walks every row and rewrites Mbg_MzyMostr as a plain number string, so
        /// "12,500" is stored as "12500" and blank text as "0". This is the form that
        /// CellFormatting can parse again.
        /// </summary>
        private void dgMazayaye_Mostar_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int i = 0;
            try
            {
                for (i = 0; i < dgMazayaye_Mostar.Rows.Count; i++)
                {

                    // A cell whose Value is null throws on ToString here, so it also goes to the
                    // catch.
                    if (dgMazayaye_Mostar["Mbg_MzyMostr", i].Value.ToString() != null && dgMazayaye_Mostar["Mbg_MzyMostr", i].Value.ToString().Trim() != string.Empty)
                        dgMazayaye_Mostar["Mbg_MzyMostr", i].Value = double.Parse(dgMazayaye_Mostar["Mbg_MzyMostr", i].Value.ToString().Replace(",", "").Trim()).ToString();
                    else
                        dgMazayaye_Mostar["Mbg_MzyMostr", i].Value = "0";
                }
            }
            catch (Exception ex)
            {
                // i is declared outside the loop, so it still holds the row that failed. That row
                // gets "0" and the loop ends there, leaving later rows as they were.
                dgMazayaye_Mostar["Mbg_MzyMostr", i].Value = "0";
            }
        }

        /// <summary>
        /// Same display rules as dgMazayaye_Mostar_CellFormatting, applied to Mbg_KosMostr: a row
        /// number in column 0 and separators on the amount. A parse failure stores "0".
        /// </summary>
        private void dgKosorat_Mostr_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                    e.Value = e.RowIndex + 1;

                if (e.ColumnIndex == dgKosorat_Mostr["Mbg_KosMostr", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                dgKosorat_Mostr["Mbg_KosMostr", e.RowIndex].Value = "0";
            }
        }

        /// <summary>
        /// Same normalization as dgMazayaye_Mostar_CellEndEdit for Mbg_KosMostr: commas are
        /// removed, blanks become "0", and the first failing row is set to "0" and ends the pass.
        /// </summary>
        private void dgKosorat_Mostr_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int i = 0;
            try
            {
                for (i = 0; i < dgKosorat_Mostr.Rows.Count; i++)
                {
                    if (dgKosorat_Mostr["Mbg_KosMostr", i].Value.ToString() != null && dgKosorat_Mostr["Mbg_KosMostr", i].Value.ToString().Trim() != string.Empty)
                        dgKosorat_Mostr["Mbg_KosMostr", i].Value = double.Parse(dgKosorat_Mostr["Mbg_KosMostr", i].Value.ToString().Replace(",", "").Trim()).ToString();
                    else
                        dgKosorat_Mostr["Mbg_KosMostr", i].Value = "0";
                }
            }
            catch (Exception ex)
            {
                dgKosorat_Mostr["Mbg_KosMostr", i].Value = "0";
            }
        }
        #endregion


    }
}
