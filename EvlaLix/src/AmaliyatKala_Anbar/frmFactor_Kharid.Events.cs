/*
 * Runs the purchase invoice form. Loading starts either a blank invoice or refills the form from a
 * stored one, chosen by whether ID_tbl_F_Kh1 is zero. The same zero test later decides whether a
 * save inserts or updates, so New_Factor clears it and the load keeps it. The payment and
 * instalment buttons save first, open their dialog with the ids the save produced, then reload the
 * invoice to read back what the dialog changed. The supplier is matched through the shared
 * Global_*_Hesab_Sarfasl variables, and items come from the search list beside the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// The handlers the purchase invoice needs to be used: loading a new invoice, the item search
    /// beside the grid, adding the chosen item, the supplier picked through the shared search
    /// variables, and saving on credit.
    /// </summary>
    public partial class frmFactor_Kharid : Form
    {
        private void frmFactor_Kharid_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads the account settings through Proc_Comp with the Sett_F_kh key for the
                // current fiscal year before any invoice is built.
                dtSetting_Hesab = Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F_kh", 1, Global_ID_tbl_SalMaly, "", "frmSettings");
                Factor_Grid.Load_Comp_Barbari_Khod(cmbtbl_Comp_Barbari, cmbtbl_Khod);
                // Gives each of the four extra-cost grids one starting line.
                foreach (DataGridView dg in new DataGridView[] { dgBahKeraye, dgBahBim, dgBahBascol, dgBahSayer })
                    Factor_Grid.Add_Row(dg);
                // A non-zero id set before the form opened means an existing invoice is being
                // edited.
                if (ID_tbl_F_Kh1 != 0)
                    Load_Factor_Information();
                else
                    New_Factor();
                // With txtSearch empty the pattern becomes '%%', which lists every item that has a
                // name or code.
                Search_Kala();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// An empty domestic purchase dated today with the next number, one blank line and zero totals.
        /// </summary>
        private void New_Factor()
        {
            // Zeroing the invoice, payment, instalment and voucher ids makes the next Save_Factor
            // take the insert path.
            ID_tbl_F_Kh1 = 0;
            ID_tbl_PA = 0;
            ID_tbl_G1 = 0;
            Variable_ID_tbl_S1 = 0;
            cmbNumber_Factor.Enabled = true;
            DgFactor.Rows.Clear();
            Factor_Grid.Add_Row(DgFactor);
            DGHazine.Rows.Clear();
            dgHaml_Barname.Rows.Clear();
            // Both stamps use the Shamsi calendar, and the creation stamp takes the
            // "date_HH:mm:ss" shape that Load_Factor_Information rebuilds from Date_C_F_Kh and
            // Time_C_F_Kh.
            txtDate_Factor.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
            txtDate_Create.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
            // An id of "0" means no supplier is chosen, the same value the name-change handler
            // writes for an unmatched name.
            txtID_tbl_TarafHesab.Text = "0";
            cmbTarafHesab_Factor.Text = "";
            rdoKharid_Dakheli.Checked = true;
            Zero_Boxes();
            LState.Text = "";
            // The number is made before the totals are computed, and the invoice is then marked
            // Is_Saved so an untouched blank invoice never triggers the unsaved-changes question.
            Create_Number_Factor();
            Calculate_Factor();
            Save_Final_Factor = "Is_Saved";
        }

        /// <summary>
        /// Both New_Factor and Load_Factor_Information call this so no discount, cost, tax or levy
        /// figure carries over from the previous invoice. The load then overwrites the
        /// cash-discount amount from the stored row.
        /// </summary>
        private void Zero_Boxes()
        {
            foreach (Control Box in new Control[] { txtTakhfif_Nagdi_Megdar_Factor, txtTakhfif_Nagdi_Darsad_Factor, txtHazine_Factor, txtAll_Maliyat, txtAll_Avarez, txtMbg_Bahaye_DarAmad_Barname, txtMbg_Maliyat_Bahaye_DarAmad_Barname })
                Box.Text = "0";
        }

        /// <summary>
        /// The stored invoice with its lines (each in its store and unit), totals, payment,
        /// instalment plan and voucher, so that a save writes it back.
        /// </summary>
        private void Load_Factor_Information()
        {
            // dtOld_Factor holds one row per invoice line with the header fields repeated. Row 0
            // supplies the header, and the loop below walks every row for the lines.
            Load_DT_For_Factor_Information_After_Update();
            DataRow F = dtOld_Factor.Rows[0];
            Zero_Boxes();
            if (F["Type_Kharid"].ToString() == "Kharid_Varedaty") rdoKharid_Varedaty.Checked = true;
            else rdoKharid_Dakheli.Checked = true;
            cmbNumber_Factor.Text = F["N_F_Kh"].ToString();
            // The shared name, code and id are set before the combo text so that
            // cmbTarafHesab_Factor_TextChanged finds a match and fills the supplier id and code
            // boxes.
            Global_Name_Hesab_Sarfasl = F["Name_TarafHesab"].ToString();
            Global_Code_Hesab_Sarfasl = F["Code_TarafHesab"].ToString();
            Global_ID_tbl = F["ID_tbl_TarafHesab"].ToString();
            cmbTarafHesab_Factor.Text = Global_Name_Hesab_Sarfasl;
            txtDate_Factor.Text = F["Date_F_Kh"].ToString();
            txtDate_Create.Text = F["Date_C_F_Kh"] + "_" + F["Time_C_F_Kh"];
            txtDesc_Factor.Text = F["Desc_F_Kh"].ToString();
            txtShomare_Sofaresh.Text = F["Sh_Sofa"].ToString();
            txtShomare_Rasid_Anbar.Text = F["Sh_R_Anb"].ToString();
            txtShomare_Factor_TarafHesab.Text = F["Sh_F_Taraf"].ToString();
            chkFactor_Controled.Checked = Convert.ToBoolean(F["Controled_F_Kh"]);
            txtTakhfif_Nagdi_Megdar_Factor.Text = F["Tkh_N_F_Kh"].ToString();
            // The stored discount is an amount, so the calculation is switched to amount mode and
            // the percentage is derived from it.
            Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";
            Takhfif_Nagdi_Megdar = double.Parse(F["Tkh_N_F_Kh"].ToString());
            Save_Factor_For_Suspending = Convert.ToBoolean(F["Is_Suspend_F_Kh"]) ? "yes" : "no";
            Variable_ID_tbl_S1 = long.Parse(F["ID_tbl_S1"].ToString());
            ID_tbl_PA = long.Parse(F["ID_tbl_PA"].ToString());
            ID_tbl_G1 = long.Parse(F["ID_tbl_G1"].ToString());
            // Prefixing "0" turns an empty or DBNull value into 0, while "1500" becomes "01500"
            // and parses to 1500. The paid sum is cash plus instalments.
            Old_Mablagh_Pardakht_Factor = double.Parse("0" + F["J_PA"]) + double.Parse("0" + F["J_G1"]);
            dtSearch = s1_class.select("select C_B_frm from tbl_PA where ID_tbl_PA=" + ID_tbl_PA + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
            // When no payment row exists, C_B_frm is left empty.
            C_B_frm = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["C_B_frm"].ToString() : "";
            // Keeps the invoice's current voucher lines in dt_Old_S.
            dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, Global_ID_tbl_SalMaly, "", "frmFactor_Kharid");
            DgFactor.Rows.Clear();
            for (int r = 0; r < dtOld_Factor.Rows.Count; r++)
            {
                DataRow L = dtOld_Factor.Rows[r];
                Factor_Grid.Add_Row(DgFactor);
                // These columns share their names between the grid and the stored line. The three
                // below are renamed from M_T_Radf_K, D_T_Radf_K and M_KHLS.
                foreach (string Column in new[] { "Name_Kala", "Code_Kala", "V_Asl", "V_Fare", "Tedad", "Fi_Bed_Haz", "Fi_Ba_Takh", "Fi_Ba_Haz", "M_AV_Radf_K", "ID_tbl_Anbar", "ID_tbl_Kala", "ID_tblVahede_Kala", "MA_Radf_K", "AV_Radf_K", "ID_tbl_F_Aglm" })
                    DgFactor[Column, r].Value = L[Column].ToString();
                DgFactor["Takhfif_Radif_Megdar_Kala", r].Value = L["M_T_Radf_K"].ToString();
                DgFactor["Takhfif_Radif_Darsad_Kala", r].Value = L["D_T_Radf_K"].ToString();
                DgFactor["Mablagh_Khales_Radif", r].Value = L["M_KHLS"].ToString();
                // A DBNull flag is shown as unchecked.
                DgFactor["MO_Az_KH_Kala", r].Value = L["MO_Az_KH_Kala"] != DBNull.Value && Convert.ToBoolean(L["MO_Az_KH_Kala"]);
                Factor_Grid.Load_cmbAnbar_DG(DgFactor, L["ID_tbl_Kala"].ToString(), r, L["ID_tbl_Anbar"].ToString());
                // The unit list for a loaded line holds only the unit it was saved with.
                Load_Combo_DG("Vahede_Name", r, "select Vahede_Name as Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(L["ID_tblVahede_Kala"].ToString()));
            }
            // Costs and waybills are read by this invoice's id with the tbl_F_Kh type, then both
            // are totalled.
            Factor_Grid.Load_Hazine(DGHazine, ID_tbl_F_Kh1, "tbl_F_Kh");
            Factor_Grid.Load_Rows(dgHaml_Barname, Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Barname", "Load_Barname", ID_tbl_F_Kh1, Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_F_Kh' and ID_tbl_F=@ID_tbl", "frmFactor_Kharid"));
            Calculate_dgHaml_Barname_DgHazine();
            LState.Text = "";
            Save_Final_Factor = "Is_Saved";
        }

        /// <summary>
        /// Saves a new invoice or writes back the loaded one; false when nothing was saved.
        /// </summary>
        private bool Save_Factor()
        {
            // Runs the line grid's end-edit handler with null arguments before saving, so whatever
            // it recomputes from the lines is current when the save reads them.
            DgFactor_CellEndEdit(null, null);
            // Zero means the invoice was never stored. The result tells the payment and instalment
            // buttons whether to go on.
            return ID_tbl_F_Kh1 == 0 ? Save_Factor_And_Sanad_Function() : Update_Factor_And_Sanad_Function();
        }

        private void btnSave_Nesye_Click(object sender, EventArgs e)
        {
            Save_Factor_For_Suspending = "no";
            Cursor = Cursors.WaitCursor;
            Save_Factor();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Saves the invoice as suspended: kept with its number, no voucher.
        /// </summary>
        private void btnSuspend_Click(object sender, EventArgs e)
        {
            Save_Factor_For_Suspending = "yes";
            Cursor = Cursors.WaitCursor;
            Save_Factor();
            Cursor = Cursors.Default;
            // The flag goes back to "no" so the next save started from another button is not saved
            // as suspended.
            Save_Factor_For_Suspending = "no";
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // The question appears only while Save_Final_Factor is Not_Saved. When it returns
            // DialogResult.Yes the handler leaves and keeps the current invoice; otherwise
            // New_Factor clears it.
            if (Save_Final_Factor == "Not_Saved"
                && MsgBox.ShowMessage(0, "تغییرات فاکتور ذخیره نشده است، فاکتور جدید ایجاد شود؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                return;
            New_Factor();
        }

        /// <summary>
        /// Saves, then opens the invoice's payment of the given kind; afterwards the payment id
        /// and the remaining balance are read back.
        /// </summary>
        private void Pardakht_Factor(string Typ_PA_Str)
        {
            Save_Factor_For_Suspending = "no";
            // A failed save stops here, so the payment dialog never opens with an id the database
            // does not hold.
            if (!Save_Factor()) return;
            new Amaliyat_Maly.frmPardakht(ID_tbl_PA, ID_tbl_F_Kh1, "Called_For_Pardakht_Factor_Kharid", Typ_PA_Str).ShowDialog();
            // Reloading picks up the payment id and the paid total the dialog may have written.
            Load_Factor_Information();
        }

        private void btnNagd_Click(object sender, EventArgs e) { Pardakht_Factor("Typ_PA_Sandog"); }
        /// <summary>
        /// An empty type string is passed where the cash button passes Typ_PA_Sandog.
        /// </summary>
        private void btnPardakht_Click(object sender, EventArgs e) { Pardakht_Factor(""); }

        /// <summary>
        /// Saves, then opens the invoice's instalment plan.
        /// </summary>
        private void btnGest_Click(object sender, EventArgs e)
        {
            Save_Factor_For_Suspending = "no";
            // Same order as Pardakht_Factor: save, open the dialog with the instalment and invoice
            // ids, then reload.
            if (!Save_Factor()) return;
            new frmGest(ID_tbl_G1, "tbl_F_Kh", ID_tbl_F_Kh1, "frmFactor_Kharid").ShowDialog();
            Load_Factor_Information();
        }

        private void btnBack_Click(object sender, EventArgs e) { Close(); }

        private void btnView_Sanad_Click(object sender, EventArgs e)
        {
            // A zero voucher id means the invoice has no voucher yet, so nothing opens.
            if (Variable_ID_tbl_S1 > 0)
                new Amaliyat_Maly.frmSanad(Variable_ID_tbl_S1, "frmFactor_Kharid", "").ShowDialog();
        }

        private void btnPeyvast_Click(object sender, EventArgs e) { new frmPeyvast_Factor(ID_tbl_F_Kh1, "tbl_F_Kh").ShowDialog(); }

        /// <summary>
        /// A charge line more or less in the charges grid, then the totals again.
        /// </summary>
        private void btnAdd_Row_Click(object sender, EventArgs e) { Factor_Grid.Add_Row(DGHazine); }

        private void btnDel_Row_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the costs grid is empty. The end-edit handler still runs so
            // the totals follow the removal.
            if (DGHazine.CurrentRow != null) Factor_Grid.Delete_Row(DGHazine, DGHazine.CurrentRow.Index);
            DGHazine_CellEndEdit(null, null);
        }

        /// <summary>
        /// The supplier as the account picker hands it back (the shared search variables); a name
        /// typed by hand marks a new supplier, saved with the invoice.
        /// </summary>
        private void cmbTarafHesab_Factor_TextChanged(object sender, EventArgs e)
        {
            // Only the exact name last handed back by the picker counts as a match. Any other text
            // resets the id to "0" and clears the code.
            if (cmbTarafHesab_Factor.Text != Global_Name_Hesab_Sarfasl)
            {
                txtID_tbl_TarafHesab.Text = "0";
                txtDev_Code_TarafHesab.Text = "";
            }
            else
            {
                txtDev_Code_TarafHesab.Text = Global_Code_Hesab_Sarfasl;
                txtID_tbl_TarafHesab.Text = Global_ID_tbl;
            }
        }

        /// <summary>
        /// Fills the item list beside the grid with the items whose name or code contains the search text.
        /// </summary>
        private void Search_Kala()
        {
            // Single quotes in the search text are doubled so the text stays inside the N'...'
            // literal. The code is cast to nvarchar so that LIKE can match part of it.
            string Where = " where (Name_Kala like N'%" + txtSearch.Text.Trim().Replace("'", "''") + "%' or cast(Code_Kala as nvarchar(50)) like N'%" + txtSearch.Text.Trim().Replace("'", "''") + "%')";
            // No columns are generated. The aliases ending in _DGSearch are the names the designer
            // columns are read by, as ID_tbl_Kala_DGSearch is below.
            DGSearch.AutoGenerateColumns = false;
            DGSearch.DataSource = kala_class.select("select Name_Kala as Name_Kala_DGSearch,Code_Kala as Code_Kala_DGSearch,ID_tbl_Kala as ID_tbl_Kala_DGSearch from tbl_Kala" + Where + " order by Name_Kala");
        }

        /// <summary>
        /// Puts the item chosen in the list on the grid's last line (a new line when the last one is
        /// taken), at its last purchase price with its tax and levy, in its main store (its other stores listed) and main unit.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (DGSearch.CurrentRow == null) return;
                long ID_Kala = long.Parse(DGSearch["ID_tbl_Kala_DGSearch", DGSearch.CurrentRow.Index].Value.ToString());
                // A last line whose item id is "0" is still blank and gets reused. For example,
                // the single blank line of a new invoice is filled, and the next item added gets a
                // new line.
                if (DgFactor.Rows.Count == 0 || DgFactor["ID_tbl_Kala", DgFactor.Rows.Count - 1].Value.ToString() != "0")
                    Factor_Grid.Add_Row(DgFactor);
                int r = DgFactor.Rows.Count - 1;
                // If the item no longer exists, Rows[0] throws, and the catch below shows the
                // message.
                DataTable dt = kala_class.select("select Name_Kala,Code_Kala,Price_Kharid_Kala,D_Ma_Kala,D_Av_Kala,MO_Az_KH_Kala from tbl_Kala where ID_tbl_Kala=" + ID_Kala);
                DgFactor["Name_Kala", r].Value = dt.Rows[0]["Name_Kala"].ToString();
                DgFactor["Code_Kala", r].Value = dt.Rows[0]["Code_Kala"].ToString();
                DgFactor["ID_tbl_Kala", r].Value = ID_Kala.ToString();
                DgFactor["Fi_Bed_Haz", r].Value = dt.Rows[0]["Price_Kharid_Kala"].ToString();
                DgFactor["MA_Radf_K", r].Value = dt.Rows[0]["D_Ma_Kala"].ToString();
                DgFactor["AV_Radf_K", r].Value = dt.Rows[0]["D_Av_Kala"].ToString();
                DgFactor["MO_Az_KH_Kala", r].Value = dt.Rows[0]["MO_Az_KH_Kala"] != DBNull.Value && (bool)dt.Rows[0]["MO_Az_KH_Kala"];
                // The main-unit quantity starts at 1. The store combo gets "0" where a loaded line
                // passes its saved store.
                DgFactor["V_Asl", r].Value = "1";
                Factor_Grid.Load_cmbAnbar_DG(DgFactor, ID_Kala.ToString(), r, "0");
                // The unit list is every main and secondary unit of the item in tbl_Zarayeb; UNION
                // drops repeated names.
                Load_Combo_DG("Vahede_Name", r, @"select Vahede_Name as Name from tbl_Zarayeb inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala where ID_tbl_Kala=" + ID_Kala
                    + @" union select Vahede_Name from tbl_Zarayeb inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala where ID_tbl_Kala=" + ID_Kala);
                // The first main unit found becomes the default. If there is none, the unit cell
                // keeps whatever it held.
                dt = kala_class.select(@"select top(1) Vahede_Name from tbl_Zarayeb inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala where ID_tbl_Kala=" + ID_Kala);
                if (dt.Rows.Count > 0) DgFactor["Vahede_Name", r].Value = dt.Rows[0]["Vahede_Name"].ToString();
                // Row r is made current before the end-edit handler runs, so the handler runs with
                // the new line selected.
                DgFactor.CurrentCell = DgFactor["Name_Kala", r];
                DgFactor_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// A thin wrapper that always targets DgFactor, used for the unit combo of each line.
        /// </summary>
        private void Load_Combo_DG(string Column, int Row_Index, string Sql)
        {
            Factor_Grid.Load_Combo(DgFactor, Column, Row_Index, Sql);
        }
    }
}
