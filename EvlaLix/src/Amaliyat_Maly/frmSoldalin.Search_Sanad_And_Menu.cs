/*
 * Lets the user filter the dtSanad grid and open the records behind a row. Five TextChanged
 * handlers do substring matches on one column of dtSanad each, bind the matching rows to dgSanad,
 * and put the full table back when their box is blank. itmSanad_Click opens frmSanad for the
 * current row. itmTransaction_Click reads Created_By_Tb_N_S2 and Created_By_Tb_I_S2 from the
 * current row and opens the form for that source table. dtSanad has to be loaded before any
 * handler runs, because every filter and the restore read it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using EvlaLix;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSoldalin : Form
    {
        /// <summary>
        /// Filters on Date_S1 as text, so a partial entry matches anywhere in the value. For
        /// example, typing "/05/" keeps every row whose Date_S1 string contains "/05/". Text that
        /// is only whitespace trims to empty and rebinds the unfiltered dtSanad.
        /// </summary>
        private void txtSearchDate_S1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchDate_S1.Text.Trim() != String.Empty)
                {
                    // Unbinding has to happen first, because DataGridView.Rows.Clear throws while
                    // the grid is bound to a data source.
                    dgSanad.DataSource = null;
                    dgSanad.Rows.Clear();
                    var result = (from x in dtSanad.AsEnumerable()
                                  where x.Field<string>("Date_S1").ToString().Contains(txtSearchDate_S1.Text.Trim())
                                  select x).ToList();
                    // CopyToDataTable throws on an empty sequence, so it is only called when rows
                    // matched. When nothing matches, the grid stays unbound and empty until the
                    // text changes again.
                    if (result.Count > 0)
                        dgSanad.DataSource = result.CopyToDataTable();
                }
                else
                    dgSanad.DataSource = dtSanad;
            }
            catch (Exception ex)
            {
                // Any exception, such as a null Date_S1 reaching ToString, is shown in a
                // right-aligned message box and the grid keeps whatever state it had reached.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                         "خطا", "تایید",
                         "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Matches the typed text against the default string form of the decimal Bedehkar_S2, not
        /// against its numeric value. For example, a value of 1500 matches "50" because "1500"
        /// contains "50". The same empty-result and restore rules as the date search apply.
        /// </summary>
        private void txtSearchBedehkar_S2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBedehkar_S2.Text.Trim() != String.Empty)
                {
                    dgSanad.DataSource = null;
                    dgSanad.Rows.Clear();
                    var result = (from x in dtSanad.AsEnumerable()
                                  where x.Field<decimal>("Bedehkar_S2").ToString().Contains(txtSearchBedehkar_S2.Text.Trim())
                                  select x).ToList();
                    if (result.Count > 0)
                        dgSanad.DataSource = result.CopyToDataTable();
                }
                else
                    dgSanad.DataSource = dtSanad;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                         "خطا", "تایید",
                         "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Works the same way as the Bedehkar_S2 search, but on the decimal Bestankar_S2 column,
        /// comparing by string containment of its default text form.
        /// </summary>
        private void txtSearchBestankar_S2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBestankar_S2.Text.Trim() != String.Empty)
                {
                    dgSanad.DataSource = null;
                    dgSanad.Rows.Clear();
                    var result = (from x in dtSanad.AsEnumerable()
                                  where x.Field<decimal>("Bestankar_S2").ToString().Contains(txtSearchBestankar_S2.Text.Trim())
                                  select x).ToList();
                    if (result.Count > 0)
                        dgSanad.DataSource = result.CopyToDataTable();
                }
                else
                    dgSanad.DataSource = dtSanad;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                         "خطا", "تایید",
                         "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Desc_S1 may be DBNull, which Field&lt;string&gt; returns as null. The ?? String.Empty
        /// lets such rows simply fail to match instead of throwing. The comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        private void txtSearchDesc_S1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchDesc_S1.Text.Trim() != String.Empty)
                {
                    dgSanad.DataSource = null;
                    dgSanad.Rows.Clear();
                    var result = (from x in dtSanad.AsEnumerable()
                                  where (x.Field<string>("Desc_S1") ?? String.Empty).Contains(txtSearchDesc_S1.Text.Trim())
                                  select x).ToList();
                    if (result.Count > 0)
                        dgSanad.DataSource = result.CopyToDataTable();
                }
                else
                    dgSanad.DataSource = dtSanad;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                         "خطا", "تایید",
                         "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same null-tolerant, case-sensitive substring filter as the Desc_S1 search, applied to
        /// Desc_S2.
        /// </summary>
        private void txtSearchDesc_S2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchDesc_S2.Text.Trim() != String.Empty)
                {
                    dgSanad.DataSource = null;
                    dgSanad.Rows.Clear();
                    var result = (from x in dtSanad.AsEnumerable()
                                  where (x.Field<string>("Desc_S2") ?? String.Empty).Contains(txtSearchDesc_S2.Text.Trim())
                                  select x).ToList();
                    if (result.Count > 0)
                        dgSanad.DataSource = result.CopyToDataTable();
                }
                else
                    dgSanad.DataSource = dtSanad;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                         "خطا", "تایید",
                         "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the frmSanad record of the current row as a modal dialog, passing the parsed
        /// ID_tbl_S1 and an empty second argument.
        /// </summary>
        private void itmSanad_Click(object sender, EventArgs e)
        {
            if (dgSanad.Rows.Count > 0)
            {
                // Packs four cell values of the current row into one '@'-separated string, in the
                // order name, account id, Bedehkar_S2, Bestankar_S2. For example, "X@12@0@500" is
                // built for a row with those values.
                string mahdodeyatt = dgSanad["Name_tbl_Self_Hesab_S2", dgSanad.CurrentRow.Index].Value.ToString()
                                    + "@" + dgSanad["ID_tbl_Self_Hesab_S2", dgSanad.CurrentRow.Index].Value.ToString()
                                    + "@" + dgSanad["Bedehkar_S2", dgSanad.CurrentRow.Index].Value.ToString()
                                    + "@" + dgSanad["Bestankar_S2", dgSanad.CurrentRow.Index].Value.ToString();

                // long.Parse throws if ID_tbl_S1 is empty or not numeric, and this handler has no
                // catch.
                frmSanad frmsanad = new frmSanad(long.Parse(dgSanad["ID_tbl_S1", dgSanad.CurrentRow.Index].Value.ToString()),
                                                "", mahdodeyatt);
                frmsanad.ShowDialog();
            }
        }

        private void itmTransaction_Click(object sender, EventArgs e)
        {
            // With no rows there is no current row to read, so the handler does nothing.
            if (dgSanad.Rows.Count == 0) return;
			var source = dgSanad;
			var rowIndex = source.CurrentRow.Index;
			long idCreated;
			// Created_By_Tb_N_S2 names the table that created the row, and Created_By_Tb_I_S2
			// holds that record's id. Any name not listed below opens nothing.
			switch (source["Created_By_Tb_N_S2", rowIndex].Value.ToString()) {
				case "tbl_FF":
					// A non-null result from GetSubSystems for "chkForoshPro" picks
					// frmFactor_Forosh_Pro; a null result falls back to frmFactor_Forosh.
					var pro = GlobalVars.userr_class.GetSubSystems("chkForoshPro");
					if (pro != null) new EvlaLix.AmaliyatKala_Anbar.frmFactor_Forosh_Pro(long.Parse(source["Created_By_Tb_I_S2", rowIndex].Value.ToString())).ShowDialog();
					else new EvlaLix.AmaliyatKala_Anbar.frmFactor_Forosh(long.Parse(source["Created_By_Tb_I_S2", rowIndex].Value.ToString())).ShowDialog();
					break;
				case "tbl_F_Kh":
					new EvlaLix.AmaliyatKala_Anbar.frmFactor_Kharid(long.Parse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString())).ShowDialog();
					break;
				case "tbl_BB":
					new EvlaLix.AmaliyatKala_Anbar.frmBargasht_AZ_Kharid(long.Parse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString())).ShowDialog();
					break;
				case "tbl_FBB":
					new EvlaLix.AmaliyatKala_Anbar.frmBargasht_AZ_Forosh(long.Parse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString())).ShowDialog();
					break;
				case "tbl_Z":
					new EvlaLix.AmaliyatKala_Anbar.frmFactor_Zayeat(long.Parse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString())).ShowDialog();
					break;
				case "tbl_Am_D_Nz_Ma":
					// Both tbl_Am_D_Nz_Ma and tbl_BAm_D_Nz_Ma use frmFactor_Amani, told apart only
					// by the table name passed as the second argument.
					new EvlaLix.AmaliyatKala_Anbar.frmFactor_Amani(long.Parse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString()), "tbl_Am_D_Nz_Ma").ShowDialog();
					break;
				case "tbl_BAm_D_Nz_Ma":
					new EvlaLix.AmaliyatKala_Anbar.frmFactor_Amani(long.Parse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString()), "tbl_BAm_D_Nz_Ma").ShowDialog();
					break;
				// Both of these table names fall through to the same production form, opened with
				// the "Readonly" argument.
				case "tbl_TK_Tld_snd":
				case "tbl_TK_Tld_Dr":
					new EvlaLix.Tolid.frmTolid_Tak_Marhale(long.Parse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString()), "Readonly").ShowDialog();
					break;
				case "tbl_BS_Tld":
					new EvlaLix.Tolid.frmSend_BronSepari(long.Parse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString()), "").ShowDialog();
					break;
				case "tbl_DS_Tld":
					new EvlaLix.Tolid.frmDaryaft_BronSepari(long.Parse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString()), "").ShowDialog();
					break;
				case "tbl_Masraf":
					new EvlaLix.Anbar_Gardany.frmMasraf(long.Parse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString())).ShowDialog();
					break;
				case "tbl_DA":
					// Unlike the cases above, the id is checked with TryParse, so a non-numeric
					// value ends the case quietly instead of throwing.
					if (!long.TryParse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString(), out idCreated)) break;
					// Looks up Typ_DA for this record, limited to the fiscal year in
					// GlobalVars.Global_ID_tbl_SalMaly. The result overwrites the shared dtSearch
					// field, and a record from another year returns no rows and opens nothing.
					dtSearch = s1_class.select("select Typ_DA from tbl_DA where ID_tbl_DA=" + idCreated.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
					if (dtSearch.Rows.Count > 0)
					{
						// The form is owned by the main window and shown modeless with Show, so
						// this form stays usable while it is open.
						var frmDaryaft = new frmDaryaft(
							long.Parse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString()),
							0, "", dtSearch.Rows[0]["Typ_DA"].ToString()) {Owner = Open_Forms.main_frm};
						frmDaryaft.Show();
					}
					break;
				case "tbl_PA":
					if (!long.TryParse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString(), out idCreated)) break;
					// Same year-scoped lookup as the tbl_DA case, reading Typ_PA from tbl_PA into
					// dtSearch.
					dtSearch = s1_class.select("select Typ_PA from tbl_PA where ID_tbl_PA=" + idCreated.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
					if (dtSearch.Rows.Count > 0)
					{
						// Passes the looked-up Typ_PA value as the last argument and opens the
						// form modeless under the main window, like frmDaryaft above.
						var Frm_Pardakht = new frmPardakht(
							long.Parse(dgSanad["Created_By_Tb_I_S2", dgSanad.CurrentRow.Index].Value.ToString()),
							0, "", dtSearch.Rows[0]["Typ_PA"].ToString()) {Owner = Open_Forms.main_frm};
						Frm_Pardakht.Show();
					}
					break;
			}
		}

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on an explicit dispose. The base call then
            // tears down the form's own handles.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
