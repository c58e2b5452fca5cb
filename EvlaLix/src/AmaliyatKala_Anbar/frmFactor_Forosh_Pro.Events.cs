/*
 * Drives the advanced sales invoice form's lifecycle: on load it either starts a blank invoice or
 * copies a saved one into the grids, then recalculates the dependent totals. Saving goes through
 * Save_Factor, where ID_FF1 decides between insert and update and Save_Factor_For_Suspending tells
 * the save routines whether the invoice is suspended. Picking goods from the search list fills the
 * last invoice line, then applies the price list and the period discount for that line.
 * Save_Final_Factor holds the saved state, and only the value "Not_Saved" makes the new-invoice
 * button ask before clearing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// The handlers the advanced sales invoice's designer wires up, as the sales invoice
    /// (frmFactor_Forosh.Events.cs) has them: loading a new or a saved invoice, the goods search
    /// beside the grid and adding the chosen goods, saving on credit or suspended, a new invoice.
    /// </summary>
    public partial class frmFactor_Forosh_Pro : Form
    {
        private void frmFactor_Forosh_Pro_Load(object sender, EventArgs e)
        {
            try
            {
                // Stays true for the whole load and is cleared in the finally block, even when a
                // step below throws.
                First_Load_Page = true;
                dtSetting_Hesab = Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F", 1, Global_ID_tbl_SalMaly, "", "frmSettings");
                // With generation off, the search grid shows only its own designed columns, not
                // every column the query returns.
                DGSearch.AutoGenerateColumns = false;
                // Gives each of these eight side grids a starting row before any invoice data is
                // read.
                foreach (DataGridView dg in new DataGridView[] { dgDarAmadKeraye, dgDarAmadBim, dgDarAmadBascol, dgDarAmadSayer, dgBahKeraye, dgBahBim, dgBahBascol, dgBahSayer })
                    Factor_Grid.Add_Row(dg);
                // A nonzero ID_FF1 means a saved invoice was opened; zero starts a new one.
                if (ID_FF1 != 0)
                    Load_Factor_Information();
                else
                    New_Factor();
                // Runs after the invoice is set up, so the goods list reflects whatever txtSearch
                // already holds.
                Search_Kala();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                First_Load_Page = false;
            }
        }

        /// <summary>
        /// An empty invoice dated today with the next number and one blank line.
        /// </summary>
        private void New_Factor()
        {
            // Zeroing these IDs makes Save_Factor take the insert path instead of updating an
            // earlier invoice.
            ID_FF1 = 0;
            ID_tbl_DA = 0;
            ID_tbl_G1 = 0;
            Variable_ID_tbl_S1 = 0;
            cmbNumber_Factor.Enabled = true;
            DgFactor.Rows.Clear();
            Factor_Grid.Add_Row(DgFactor);
            txtDate_Factor.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
            // "0" is the value that btnAdd_Row_DarAmad_Click treats as no customer chosen.
            txtID_tbl_TarafHesab.Text = "0";
            txtID_tbl_TarafHesab_Bzy.Text = "0";
            cmbTarafHesab_Factor.Text = "";
            txtDesc_Factor.Text = "";
            rdoForosh_Dakheli.Checked = true;
            LState.Text = "";
            Create_Number_Factor();
            // The grids are emptied before the two recalculations below, so the totals start from
            // empty grids.
            DGHazine.Rows.Clear();
            DGDarAmad.Rows.Clear();
            dgHaml_Barname.Rows.Clear();
            Calculate_dgHaml_Barname();
            Calculate_DGEzafat();
            // Marks the blank invoice as saved, so btnNew does not ask before replacing it.
            Save_Final_Factor = "Is_Saved";
        }

        /// <summary>
        /// The saved invoice with its lines, each in its store and unit, its receipt, plan and voucher.
        /// </summary>
        private void Load_Factor_Information()
        {
            Load_DT_For_Factor_Information_After_Update();
            // With no rows, the method returns and leaves the form as it was.
            if (dtOld_Factor.Rows.Count == 0) return;
            // Header fields come from the first row, while the loop below reads every row as one
            // invoice line.
            DataRow F = dtOld_Factor.Rows[0];
            // Any type other than "Forosh_Khareji" counts as a domestic sale.
            if (F["Type_Forosh"].ToString() == "Forosh_Khareji") rdoForosh_Khareji.Checked = true;
            else rdoForosh_Dakheli.Checked = true;
            // A stored boolean gives "True" through ToString; a DBNull gives "" and leaves the box
            // unchecked.
            chkIsHavale.Checked = F["IsHavale"].ToString() == "True";
            cmbNumber_Factor.Text = F["N_F"].ToString();
            Global_Name_Hesab_Sarfasl = F["Name_TarafHesab"].ToString();
            Global_Code_Hesab_Sarfasl = F["Code_TarafHesab"].ToString();
            Global_ID_tbl = F["ID_tbl_TarafHesab"].ToString();
            cmbTarafHesab_Factor.Text = Global_Name_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = Global_ID_tbl;
            txtID_tbl_TarafHesab_Bzy.Text = F["ID_tbl_Bzy"].ToString();
            txtDate_Factor.Text = F["Dt_F"].ToString();
            txtDesc_Factor.Text = F["Dc_F"].ToString();
            txtTakhfif_Nagdi_Megdar_Factor.Text = F["Tkh_N_F"].ToString();
            // The saved cash discount is reapplied as an amount, never as a percentage.
            Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";
            Takhfif_Nagdi_Megdar = double.Parse(F["Tkh_N_F"].ToString());
            // Convert.ToBoolean throws on DBNull, and the Load handler's catch then reports it.
            Save_Factor_For_Suspending = Convert.ToBoolean(F["Spnd_F"]) ? "yes" : "no";
            Variable_ID_tbl_S1 = long.Parse(F["ID_tbl_S1"].ToString());
            ID_tbl_DA = long.Parse(F["ID_tbl_DA"].ToString());
            ID_tbl_G1 = long.Parse(F["ID_tbl_G1"].ToString());
            // The old payment is the sum of the two stored amounts; for example, 300,000 and
            // 200,000 give 500,000.
            Old_Mablagh_Pardakht_Factor = double.Parse(F["J_DA"].ToString()) + double.Parse(F["J_G1"].ToString());
            dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
            DgFactor.Rows.Clear();
            for (int r = 0; r < dtOld_Factor.Rows.Count; r++)
            {
                DataRow L = dtOld_Factor.Rows[r];
                // Each row is added before it is filled, so grid row r always matches table row r.
                Factor_Grid.Add_Row(DgFactor);
                // These columns share the same name in the grid and the table, so they are copied
                // one to one.
                foreach (string Column in new[] { "Name_Kala", "Code_Kala", "V_Asl", "V_Fare", "Tedad", "Fi_Bed_Haz", "Fi_Ba_Takh", "Fi_Ba_Haz", "M_AV_Radf_K", "ID_tbl_Anbar", "ID_tbl_Kala", "ID_tblVahede_Kala", "MA_Radf_K", "AV_Radf_K", "ID_tbl_F_Aglm", "MO_Az_FO_Kala", "jj" })
                    DgFactor[Column, r].Value = L[Column].ToString();
                DgFactor["Takhfif_Radif_Megdar_Kala", r].Value = L["M_T_Radf_K"].ToString();
                DgFactor["Takhfif_Radif_Darsad_Kala", r].Value = L["D_T_Radf_K"].ToString();
                DgFactor["Mablagh_Khales_Radif", r].Value = L["M_KHLS"].ToString();
                // The saved unit and store IDs are passed so the combos show the stored choice and
                // not a default.
                Load_cmbVahed_DG(L["ID_tbl_Kala"].ToString(), r, L["ID_tblVahede_Kala"].ToString());
                Load_cmbAnbar_DG(L["ID_tbl_Kala"].ToString(), r, L["ID_tbl_Anbar"].ToString());
            }
            Factor_Grid.Load_Hazine(DGHazine, ID_FF1, "tbl_FF");
            Factor_Grid.Load_Rows(DGDarAmad, dtDarAmad);
            // The invoice grid is recalculated before the income grid's handler, whose sum in
            // Calculate_DGDarAmad is skipped while TCount_Kol_Mablagh2 is not above zero.
            DgFactor_CellEndEdit(null, null);
            DGDarAmad_CellEndEdit(null, null);
            Factor_Grid.Load_Rows(dgHaml_Barname, dtBarname);
            Calculate_dgHaml_Barname();
            Calculate_DGEzafat();
            Check_After_Load();
            LState.Text = "";
            Save_Final_Factor = "Is_Saved";
        }

        /// <summary>
        /// Saves a new invoice or writes back the loaded one (the currency variants for a foreign
        /// currency invoice); false when nothing was saved.
        /// </summary>
        private bool Save_Factor()
        {
            // Recomputes the line and invoice totals first, so the save routines read current
            // values.
            DgFactor_CellEndEdit(null, null);
            if (ID_FF1 == 0)
                return chkArz.Checked ? Save_Factor_And_Sanad_Function_Arz() : Save_Factor_And_Sanad_Function();
            return chkArz.Checked ? Update_Factor_And_Sanad_Function_Arz() : Update_Factor_And_Sanad_Function();
        }

        private void btnSave_Nesye_Click(object sender, EventArgs e)
        {
            // Marks this save as not suspended, even for an invoice that was loaded as suspended.
            Save_Factor_For_Suspending = "no";
            Cursor = Cursors.WaitCursor;
            Save_Factor();
            Cursor = Cursors.Default;
        }

        private void btnSuspend_Click(object sender, EventArgs e)
        {
            // The flag is "yes" only for the length of this save and goes back to "no" afterwards,
            // so later credit saves are not suspended.
            Save_Factor_For_Suspending = "yes";
            Cursor = Cursors.WaitCursor;
            Save_Factor();
            Cursor = Cursors.Default;
            Save_Factor_For_Suspending = "no";
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Only an unsaved invoice prompts; a Yes result keeps the current invoice, and any
            // other answer clears it.
            if (Save_Final_Factor == "Not_Saved"
                && MsgBox.ShowMessage(0, "تغییرات فاکتور ذخیره نشده است، فاکتور جدید ایجاد شود؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                return;
            New_Factor();
        }

        private void btnBack_Click(object sender, EventArgs e) { Close(); }

        /// <summary>
        /// A cost line more or less in the costs grid, then the totals again, as on the purchase invoice.
        /// </summary>
        private void btnAdd_Row_Click(object sender, EventArgs e) { Factor_Grid.Add_Row(DGHazine); }

        private void btnDel_Row_Click(object sender, EventArgs e)
        {
            // With no current row nothing is deleted, but the costs are still recalculated.
            if (DGHazine.CurrentRow != null) Factor_Grid.Delete_Row(DGHazine, DGHazine.CurrentRow.Index);
            DGHazine_CellEndEdit(null, null);
        }

        /// <summary>
        /// The cost line's ledger or detail account picked as on the sales return, then the totals again.
        /// </summary>
        private void DGHazine_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Factor_Grid.Pick_Hazine_Hesab(DGHazine);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            // Runs outside the try, so the totals are refreshed even after a failed pick, and an
            // error here is not caught by this handler.
            DGHazine_CellEndEdit(null, null);
        }

        /// <summary>
        /// Fills the goods list beside the grid with the goods whose name or code holds the search text.
        /// </summary>
        private void Search_Kala()
        {
            // Single quotes are doubled because the text is pasted into a SQL string literal; for
            // example, a'b becomes a''b.
            string Text = txtSearch.Text.Trim().Replace("'", "''");
            // Matches the name or the code cast to text, sorted by name; an empty search gives
            // '%%', which lists every goods row with a non-null name.
            DGSearch.DataSource = kala_class.select("select Name_Kala as Name_Kala_DGSearch,Code_Kala as Code_Kala_DGSearch,ID_tbl_Kala as ID_tbl_Kala_DGSearch from tbl_Kala where (Name_Kala like N'%"
                + Text + "%' or cast(Code_Kala as nvarchar(50)) like N'%" + Text + "%') order by Name_Kala");
        }

        /// <summary>
        /// Every change to the search box runs the query again.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e) { Search_Kala(); }

        /// <summary>
        /// Puts the goods chosen in the list on the grid's last line (a new line when the last one
        /// is taken), with its sale price or the party group's price list, the period discount, tax
        /// and levy, in its first store and main unit.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when no goods row is selected in the list.
                if (DGSearch.CurrentRow == null) return;
                long ID_Kala = long.Parse(DGSearch["ID_tbl_Kala_DGSearch", DGSearch.CurrentRow.Index].Value.ToString());
                // A blank last line, with an ID of "0", is reused; Convert.ToString turns a null
                // ID into "", which is not "0", so a new line is added in that case.
                if (DgFactor.Rows.Count == 0 || Convert.ToString(DgFactor["ID_tbl_Kala", DgFactor.Rows.Count - 1].Value) != "0")
                    Factor_Grid.Add_Row(DgFactor);
                int r = DgFactor.Rows.Count - 1;
                // Rows[0] throws when the goods row is missing, and the catch below reports it.
                DataTable dt = kala_class.select("select Name_Kala,Code_Kala,Price_Forosh_Kala,D_Ma_Kala,D_Av_Kala,MO_Az_FO_Kala from tbl_Kala where ID_tbl_Kala=" + ID_Kala);
                DgFactor["Name_Kala", r].Value = dt.Rows[0]["Name_Kala"].ToString();
                DgFactor["Code_Kala", r].Value = dt.Rows[0]["Code_Kala"].ToString();
                DgFactor["ID_tbl_Kala", r].Value = ID_Kala.ToString();
                DgFactor["Fi_Bed_Haz", r].Value = dt.Rows[0]["Price_Forosh_Kala"].ToString();
                DgFactor["MA_Radf_K", r].Value = dt.Rows[0]["D_Ma_Kala"].ToString();
                DgFactor["AV_Radf_K", r].Value = dt.Rows[0]["D_Av_Kala"].ToString();
                DgFactor["MO_Az_FO_Kala", r].Value = dt.Rows[0]["MO_Az_FO_Kala"].ToString();
                DgFactor["V_Asl", r].Value = "1";
                // "0" passes no saved unit or store, so the combos fall back to their defaults.
                Load_cmbVahed_DG(ID_Kala.ToString(), r, "0");
                Load_cmbAnbar_DG(ID_Kala.ToString(), r, "0");
                // May overwrite the sale price set above with a price-list price.
                Price_List_And_Takhfif_Dore(r);
                DgFactor.CurrentCell = DgFactor["Name_Kala", r];
                DgFactor_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The party group's price list and, on a new invoice, the period discount on line r, as the
        /// sales invoice's line pick applies them (frmFactor_Forosh.DG_CellMouseDoubleClick.cs): Type_Price 0 the list's
        /// price, 1 and 3 the goods' sale price (Fi_Bed_Haz, Fi_Ba_Haz), 2 its cost (or its opening
        /// cost) plus the list's percentage; an amount or a percentage discount of the period.
        /// </summary>
        private void Price_List_And_Takhfif_Dore(int r)
        {
            long ID_Kala = long.Parse(DgFactor["ID_tbl_Kala", r].Value.ToString());
            // The pricing rows depend on the customer, the goods and the invoice date; the
            // customer text must parse as a long, and it is "0" on a new invoice.
            dtSearch = Exec_Proc_Func_Sql_class.Proc_tbl_Pricing("Proc_tbl_Pricing", "Select_Price_IN_FF", long.Parse(txtID_tbl_TarafHesab.Text), ID_Kala, txtDate_Factor.Text, Global_ID_tbl_SalMaly, "frmFactor_Forosh");
            // The price list applies only when its Price value is above zero.
            if (dtSearch.Rows.Count > 0 && double.Parse(dtSearch.Rows[0]["Price"].ToString()) > 0)
            {
                int Type_Price = int.Parse(dtSearch.Rows[0]["Type_Price"].ToString());
                // Type 1 takes the sale price before tax, type 3 the price after tax, and other
                // types (type 2 among them) take the Mnd_Fi cost column.
                string Base = Type_Price == 1 ? "Fi_Bed_Haz" : Type_Price == 3 ? "Fi_Ba_Haz" : "Mnd_Fi";
                // Only type 2 needs a second query for the last cost; the other types reuse the
                // pricing row itself.
                dtSearch1 = Type_Price == 2 ? Exec_Proc_Func_Sql_class.Proc_tbl_Pricing("Proc_tbl_Pricing", "Select_Last_Bah_Kala_to_next_year", long.Parse(txtID_tbl_TarafHesab.Text), ID_Kala, txtDate_Factor.Text, Global_ID_tbl_SalMaly, "frmFactor_Forosh") : dtSearch;
                // Without a last cost, type 2 falls back to the opening-balance cost, and the base
                // column changes to match.
                if (Type_Price == 2 && dtSearch1.Rows.Count == 0)
                {
                    dtSearch1 = Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", Global_ID_tbl_SalMaly, ID_Kala, 0, 0, "", "frmFactor_Forosh");
                    Base = "Last_Bah_Tam_Kala";
                }
                if (Type_Price == 0)
                    DgFactor["Fi_Bed_Haz", r].Value = dtSearch.Rows[0]["Price"].ToString();
                else if (Type_Price <= 3 && dtSearch1.Rows.Count > 0)
                {
                    // Mablagh is a shared field and is overwritten here; for example, a base of
                    // 100,000 with Price 15 gives 15,000, and the line price becomes "115000".
                    Mablagh = double.Parse(dtSearch1.Rows[0][Base].ToString()) * double.Parse(dtSearch.Rows[0]["Price"].ToString()) / 100;
                    // Math.Round rounds to whole units, and midpoints go to the even number, so
                    // 100.5 gives 100.
                    DgFactor["Fi_Bed_Haz", r].Value = Math.Round(double.Parse(dtSearch1.Rows[0][Base].ToString()) + Mablagh).ToString();
                }
            }
            // A saved invoice keeps its stored discounts, so the period discount applies only
            // while ID_FF1 is zero.
            if (ID_FF1 > 0) return;
            // The date is pasted into the filter text, so its quotes are doubled, as in
            // Search_Kala.
            string Date_Factor_Literal = txtDate_Factor.Text.Replace("'", "''");
            // The filter keeps discounts for this goods row whose start and end dates include the
            // invoice date, both ends counted.
            dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Takhfif_Kala_Khedmat", 0, 0, "AND(Type_Kala_Khedmat=N'tbl_Kala')AND(ID_tbl_Kala_Khedmat=" + ID_Kala.ToString() + ")AND(N'"
                + Date_Factor_Literal + "'>=Frm_Dt_Tkhfif_Dor AND N'" + Date_Factor_Literal + "'<=End_Dt_Tkhfif_Dor)", "frmFactor_Forosh");
            // An amount discount fills the amount column and a percentage discount fills the
            // percent column; any other type leaves both columns as they were.
            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Typ_Aglm_Tkhfif_Dor"].ToString() == "تخفیف مبلغی")
                DgFactor["Takhfif_Radif_Megdar_Kala", r].Value = dtSearch.Rows[0]["Mgdar_Aglm_Tkhfif_Dor"].ToString();
            else if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Typ_Aglm_Tkhfif_Dor"].ToString() == "تخفیف درصدی")
                DgFactor["Takhfif_Radif_Darsad_Kala", r].Value = dtSearch.Rows[0]["Mgdar_Aglm_Tkhfif_Dor"].ToString();
        }
    }
}
