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
                dtSetting_Hesab = Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F_kh", 1, Global_ID_tbl_SalMaly, "", "frmSettings");
                New_Factor();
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
            ID_tbl_F_Kh1 = 0;
            ID_tbl_PA = 0;
            ID_tbl_G1 = 0;
            Variable_ID_tbl_S1 = 0;
            DgFactor.Rows.Clear();
            Factor_Grid.Add_Row(DgFactor);
            txtDate_Factor.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
            txtDate_Create.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
            txtID_tbl_TarafHesab.Text = "0";
            cmbTarafHesab_Factor.Text = "";
            rdoKharid_Dakheli.Checked = true;
            foreach (Control Box in new Control[] { txtTakhfif_Nagdi_Megdar_Factor, txtTakhfif_Nagdi_Darsad_Factor, txtHazine_Factor, txtAll_Maliyat, txtAll_Avarez, txtMbg_Bahaye_DarAmad_Barname, txtMbg_Maliyat_Bahaye_DarAmad_Barname })
                Box.Text = "0";
            LState.Text = "";
            Create_Number_Factor();
            Calculate_Factor();
            Save_Final_Factor = "Is_Saved";
        }

        private void btnSave_Nesye_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            DgFactor_CellEndEdit(null, null);
            if (ID_tbl_F_Kh1 == 0)
                Save_Factor_And_Sanad_Function();
            else
                Update_Factor_And_Sanad_Function();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The supplier as the account picker hands it back (the shared search variables); a name
        /// typed by hand marks a new supplier, saved with the invoice.
        /// </summary>
        private void cmbTarafHesab_Factor_TextChanged(object sender, EventArgs e)
        {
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
            string Where = " where (Name_Kala like N'%" + txtSearch.Text.Trim().Replace("'", "''") + "%' or cast(Code_Kala as nvarchar(50)) like N'%" + txtSearch.Text.Trim().Replace("'", "''") + "%')";
            DGSearch.AutoGenerateColumns = false;
            DGSearch.DataSource = kala_class.select("select Name_Kala as Name_Kala_DGSearch,Code_Kala as Code_Kala_DGSearch,ID_tbl_Kala as ID_tbl_Kala_DGSearch from tbl_Kala" + Where + " order by Name_Kala");
        }

        /// <summary>
        /// Puts the item chosen in the list on the grid's last line (a new line when the last one is
        /// taken), at its last purchase price with its tax and levy, in its main store and main unit.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (DGSearch.CurrentRow == null) return;
                long ID_Kala = long.Parse(DGSearch["ID_tbl_Kala_DGSearch", DGSearch.CurrentRow.Index].Value.ToString());
                if (DgFactor.Rows.Count == 0 || DgFactor["ID_tbl_Kala", DgFactor.Rows.Count - 1].Value.ToString() != "0")
                    Factor_Grid.Add_Row(DgFactor);
                int r = DgFactor.Rows.Count - 1;
                DataTable dt = kala_class.select("select Name_Kala,Code_Kala,Price_Kharid_Kala,D_Ma_Kala,D_Av_Kala,MO_Az_KH_Kala,ID_tbl_A_P from tbl_Kala where ID_tbl_Kala=" + ID_Kala);
                DgFactor["Name_Kala", r].Value = dt.Rows[0]["Name_Kala"].ToString();
                DgFactor["Code_Kala", r].Value = dt.Rows[0]["Code_Kala"].ToString();
                DgFactor["ID_tbl_Kala", r].Value = ID_Kala.ToString();
                DgFactor["Fi_Bed_Haz", r].Value = dt.Rows[0]["Price_Kharid_Kala"].ToString();
                DgFactor["MA_Radf_K", r].Value = dt.Rows[0]["D_Ma_Kala"].ToString();
                DgFactor["AV_Radf_K", r].Value = dt.Rows[0]["D_Av_Kala"].ToString();
                DgFactor["MO_Az_KH_Kala", r].Value = dt.Rows[0]["MO_Az_KH_Kala"] != DBNull.Value && (bool)dt.Rows[0]["MO_Az_KH_Kala"];
                DgFactor["V_Asl", r].Value = "1";
                Load_Combo_DG("Name_Anbar", r, "select Name_Anbar as Name from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(dt.Rows[0]["ID_tbl_A_P"].ToString()));
                Load_Combo_DG("Vahede_Name", r, @"select Vahede_Name as Name from tbl_Zarayeb inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala where ID_tbl_Kala=" + ID_Kala
                    + @" union select Vahede_Name from tbl_Zarayeb inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala where ID_tbl_Kala=" + ID_Kala);
                dt = kala_class.select(@"select top(1) Vahede_Name from tbl_Zarayeb inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala where ID_tbl_Kala=" + ID_Kala);
                if (dt.Rows.Count > 0) DgFactor["Vahede_Name", r].Value = dt.Rows[0]["Vahede_Name"].ToString();
                DgFactor.CurrentCell = DgFactor["Name_Kala", r];
                DgFactor_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Gives one line's store or unit list its choices and picks the first.
        /// </summary>
        private void Load_Combo_DG(string Column, int Row_Index, string Sql)
        {
            DataTable dt = kala_class.select(Sql);
            string[] Items = new string[dt.Rows.Count];
            for (int a = 0; a < Items.Length; a++) Items[a] = dt.Rows[a]["Name"].ToString();
            ((DataGridViewComboBoxCell)DgFactor[Column, Row_Index]).DataSource = Items;
            if (Items.Length > 0) DgFactor[Column, Row_Index].Value = Items[0];
        }
    }
}
