using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// The handlers the sales return's designer wires up, as the sales invoice
    /// (frmFactor_Forosh.Events.cs) has them: loading a new or a saved return, the goods search
    /// beside the grid and adding the returned goods, saving, a new return.
    /// </summary>
    public partial class frmBargasht_AZ_Forosh : Form
    {
        private void frmBargasht_AZ_Forosh_Load(object sender, EventArgs e)
        {
            try
            {
                dtSetting_Hesab = Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F", 1, Global_ID_tbl_SalMaly, "", "frmSettings");
                DGSearch.AutoGenerateColumns = false;
                Factor_Grid.Load_Comp_Barbari_Khod(cmbtbl_Comp_Barbari, cmbtbl_Khod);
                foreach (DataGridView dg in new DataGridView[] { dgBahKeraye, dgBahBim, dgBahBascol, dgBahSayer })
                    Factor_Grid.Add_Row(dg);
                if (ID_tbl_FBB1 != 0)
                    Load_Factor_Information();
                else
                    New_Factor();
                Search_Kala();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// An empty invoice dated today with the next number and one blank line.
        /// </summary>
        private void New_Factor()
        {
            ID_tbl_FBB1 = 0;
            ID_tbl_PA = 0;
            ID_tbl_G1 = 0;
            Variable_ID_tbl_S1 = 0;
            cmbNumber_Factor.Enabled = true;
            DgFactor.Rows.Clear();
            Factor_Grid.Add_Row(DgFactor);
            txtDate_Factor.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
            txtDate_Create.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
            txtID_tbl_TarafHesab.Text = "0";
            txtID_tbl_TarafHesab_Bzy.Text = "0";
            txtID_tbl_FF.Text = "0";
            cmbTarafHesab_Factor.Text = "";
            txtDesc_Factor.Text = "";
            rdoBargasht_Forosh_Dakheli.Checked = true;
            LState.Text = "";
            Create_Number_Factor();
            DGHazine.Rows.Clear();
            dgHaml_Barname.Rows.Clear();
            Calculate_dgHaml_Barname_DgHazine();
            Save_Final_Factor = "Is_Saved";
        }

        /// <summary>
        /// The saved return with its lines, each in its store and unit, its payment, plan and voucher.
        /// </summary>
        private void Load_Factor_Information()
        {
            Load_DT_For_Factor_Information_After_Update();
            if (dtOld_Factor.Rows.Count == 0) return;
            DataRow F = dtOld_Factor.Rows[0];
            if (F["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Khareji") rdoBargasht_Forosh_Khareji.Checked = true;
            else rdoBargasht_Forosh_Dakheli.Checked = true;
            cmbNumber_Factor.Text = F["N_FBB"].ToString();
            Global_Name_Hesab_Sarfasl = F["Name_TarafHesab"].ToString();
            Global_Code_Hesab_Sarfasl = F["Code_TarafHesab"].ToString();
            Global_ID_tbl = F["ID_tbl_TarafHesab"].ToString();
            cmbTarafHesab_Factor.Text = Global_Name_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = Global_ID_tbl;
            txtID_tbl_TarafHesab_Bzy.Text = F["ID_tbl_Bzy"].ToString();
            txtID_tbl_FF.Text = F["ID_tbl_FF"].ToString();
            txtDate_Factor.Text = F["Dt_FBB"].ToString();
            txtDate_Create.Text = F["Dt_C_FBB"] + "_" + F["Tm_C_FBB"];
            txtDesc_Factor.Text = F["Dc_FBB"].ToString();
            txtTakhfif_Nagdi_Megdar_Factor.Text = F["Tkh_N_FBB"].ToString();
            Variable_ID_tbl_S1 = long.Parse(F["ID_tbl_S1"].ToString());
            ID_tbl_PA = long.Parse(F["ID_tbl_PA"].ToString());
            ID_tbl_G1 = long.Parse(F["ID_tbl_G1"].ToString());
            dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, Global_ID_tbl_SalMaly, "", "frmBargasht_AZ_Forosh");
            DgFactor.Rows.Clear();
            for (int r = 0; r < dtOld_Factor.Rows.Count; r++)
            {
                DataRow L = dtOld_Factor.Rows[r];
                Factor_Grid.Add_Row(DgFactor);
                foreach (string Column in new[] { "Name_Kala", "Code_Kala", "V_Asl", "V_Fare", "Tedad", "Fi_Bed_Haz", "Fi_Ba_Takh", "Fi_Ba_Haz", "M_AV_Radf_K", "ID_tbl_Anbar", "ID_tbl_Kala", "ID_tblVahede_Kala", "MA_Radf_K", "AV_Radf_K", "ID_tbl_F_Aglm" })
                    DgFactor[Column, r].Value = L[Column].ToString();
                DgFactor["Takhfif_Radif_Megdar_Kala", r].Value = L["M_T_Radf_K"].ToString();
                DgFactor["Takhfif_Radif_Darsad_Kala", r].Value = L["D_T_Radf_K"].ToString();
                DgFactor["Mablagh_Khales_Radif", r].Value = L["M_KHLS"].ToString();
                Factor_Grid.Load_cmbAnbar_DG(DgFactor, L["ID_tbl_Kala"].ToString(), r, L["ID_tbl_Anbar"].ToString());
                Factor_Grid.Load_Combo(DgFactor, "Vahede_Name", r, "select Vahede_Name as Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(L["ID_tblVahede_Kala"].ToString()));
            }
            Factor_Grid.Load_Hazine(DGHazine, ID_tbl_FBB1, "tbl_FBB");
            Factor_Grid.Load_Rows(dgHaml_Barname, Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Barname", "Load_Barname", ID_tbl_FBB1, Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FBB' and ID_tbl_F=@ID_tbl", "frmBargasht_AZ_Forosh"));
            Calculate_dgHaml_Barname_DgHazine();
            LState.Text = "";
            Save_Final_Factor = "Is_Saved";
        }

        /// <summary>
        /// Saves a new return or writes back the loaded one; false when nothing was saved.
        /// </summary>
        private bool Save_Factor()
        {
            DgFactor_CellEndEdit(null, null);
            return ID_tbl_FBB1 == 0 ? Save_Factor_And_Sanad_Function() : Update_Factor_And_Sanad_Function();
        }

        private void btnSave_Nesye_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Save_Factor();
            Cursor = Cursors.Default;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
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
            if (DGHazine.CurrentRow != null) Factor_Grid.Delete_Row(DGHazine, DGHazine.CurrentRow.Index);
            DGHazine_CellEndEdit(null, null);
        }

        /// <summary>
        /// The customer as the account picker hands it back (the shared search variables); a name
        /// typed by hand marks a new customer, saved with the return.
        /// </summary>
        private void cmbTarafHesab_Factor_TextChanged(object sender, EventArgs e)
        {
            bool Picked = cmbTarafHesab_Factor.Text == Global_Name_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = Picked ? Global_ID_tbl : "0";
            txtDev_Code_TarafHesab.Text = Picked ? Global_Code_Hesab_Sarfasl : "";
        }

        /// <summary>
        /// Fills the goods list beside the grid with the goods whose name or code holds the search text.
        /// </summary>
        private void Search_Kala()
        {
            string Text = txtSearch.Text.Trim().Replace("'", "''");
            DGSearch.DataSource = kala_class.select("select Name_Kala as Name_Kala_DGSearch,Code_Kala as Code_Kala_DGSearch,ID_tbl_Kala as ID_tbl_Kala_DGSearch from tbl_Kala where (Name_Kala like N'%"
                + Text + "%' or cast(Code_Kala as nvarchar(50)) like N'%" + Text + "%') order by Name_Kala");
        }

        private void txtSearch_TextChanged(object sender, EventArgs e) { Search_Kala(); }

        /// <summary>
        /// Puts the returned goods chosen in the list on the grid's last line (a new line when the last one
        /// is taken), with its sale price, tax and levy, in its main store (its other stores listed) and main unit.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (DGSearch.CurrentRow == null) return;
                long ID_Kala = long.Parse(DGSearch["ID_tbl_Kala_DGSearch", DGSearch.CurrentRow.Index].Value.ToString());
                if (DgFactor.Rows.Count == 0 || Convert.ToString(DgFactor["ID_tbl_Kala", DgFactor.Rows.Count - 1].Value) != "0")
                    Factor_Grid.Add_Row(DgFactor);
                int r = DgFactor.Rows.Count - 1;
                DataTable dt = kala_class.select("select Name_Kala,Code_Kala,Price_Forosh_Kala,D_Ma_Kala,D_Av_Kala,MO_Az_FO_Kala from tbl_Kala where ID_tbl_Kala=" + ID_Kala);
                DgFactor["Name_Kala", r].Value = dt.Rows[0]["Name_Kala"].ToString();
                DgFactor["Code_Kala", r].Value = dt.Rows[0]["Code_Kala"].ToString();
                DgFactor["ID_tbl_Kala", r].Value = ID_Kala.ToString();
                DgFactor["Fi_Bed_Haz", r].Value = dt.Rows[0]["Price_Forosh_Kala"].ToString();
                DgFactor["MA_Radf_K", r].Value = dt.Rows[0]["D_Ma_Kala"].ToString();
                DgFactor["AV_Radf_K", r].Value = dt.Rows[0]["D_Av_Kala"].ToString();
                DgFactor["MO_Az_FO_Kala", r].Value = dt.Rows[0]["MO_Az_FO_Kala"].ToString();
                DgFactor["V_Asl", r].Value = "1";
                Factor_Grid.Load_cmbAnbar_DG(DgFactor, ID_Kala.ToString(), r, "0");
                Factor_Grid.Load_Combo(DgFactor, "Vahede_Name", r, "select Vahede_Name as Name from tbl_Zarayeb inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala where ID_tbl_Kala=" + ID_Kala);
                DgFactor.CurrentCell = DgFactor["Name_Kala", r];
                DgFactor_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
