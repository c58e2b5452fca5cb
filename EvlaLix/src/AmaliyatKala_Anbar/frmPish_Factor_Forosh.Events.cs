using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// The handlers the sales pro-forma's designer wires up, as the sales invoice
    /// (frmFactor_Forosh.Events.cs) has them: loading a new or a saved pro-forma, the customer,
    /// the goods search beside the grid and adding the chosen goods, saving, a new pro-forma.
    /// </summary>
    public partial class frmPish_Factor_Forosh : Form
    {
        private void frmPish_Factor_Forosh_Load(object sender, EventArgs e)
        {
            try
            {
                dtSetting_Hesab = Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F", 1, Global_ID_tbl_SalMaly, "", "frmSettings");
                if (ID_PF1 != 0)
                    Load_Factor_Information();
                else
                    New_Factor();
                Factor_Grid.Search_Kala(DGSearch, txtSearch.Text);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// An empty pro-forma dated today with the next number and one blank line.
        /// </summary>
        private void New_Factor()
        {
            ID_PF1 = 0;
            ID_FF1 = 0;
            dtOld_Factor = new DataTable();
            Change_Enable_tools(true);
            DG.Rows.Clear();
            Factor_Grid.Add_Row(DG);
            txtDate_Factor.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
            txtDate_Create.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
            cmbTarafHesab_Factor.Text = "";
            txtID_tbl_TarafHesab.Text = "0";
            txtDesc_Factor.Text = "";
            rdoForosh_Dakheli.Checked = true;
            LState.Text = "";
            dtSearch = s1_class.select("select MAX(N_PF) AS Last_N_PF from tbl_PF where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
            cmbNumber_Factor.Text = dtSearch.Rows.Count == 0 || dtSearch.Rows[0]["Last_N_PF"].ToString() == "" ? "1" : (long.Parse(dtSearch.Rows[0]["Last_N_PF"].ToString()) + 1).ToString();
            DG_CellEndEdit(null, null);
            Save_Final_Factor = "Is_Saved";
        }

        /// <summary>
        /// The saved pro-forma (Load_PF) with its lines, each in its store and unit.
        /// </summary>
        private void Load_Factor_Information()
        {
            dtOld_Factor = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Load_PF", ID_PF1, Global_ID_tbl_SalMaly, "", "frmPish_Factor_Forosh");
            if (dtOld_Factor.Rows.Count == 0) return;
            DataRow F = dtOld_Factor.Rows[0];
            if (F["Type_Forosh"].ToString() == "Forosh_Khareji") rdoForosh_Khareji.Checked = true;
            else rdoForosh_Dakheli.Checked = true;
            cmbNumber_Factor.Text = F["N_PF"].ToString();
            Global_Name_Hesab_Sarfasl = F["Name_TarafHesab"].ToString();
            Global_Code_Hesab_Sarfasl = F["Code_TarafHesab"].ToString();
            Global_ID_tbl = F["ID_tbl_TarafHesab"].ToString();
            cmbTarafHesab_Factor.Text = Global_Name_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = Global_ID_tbl;
            txtID_tbl_TarafHesab_Bzy.Text = F["ID_tbl_Bzy"].ToString();
            txtDate_Factor.Text = F["Dt_PF"].ToString();
            txtDate_Create.Text = F["Dt_C_PF"] + "_" + F["Tm_C_PF"];
            txtDesc_Factor.Text = F["Dc_PF"].ToString();
            txtTakhfif_Nagdi_Megdar_Factor.Text = F["Tkh_N_PF"].ToString();
            Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";
            Takhfif_Nagdi_Megdar = double.Parse(F["Tkh_N_PF"].ToString());
            DG.Rows.Clear();
            for (int r = 0; r < dtOld_Factor.Rows.Count; r++)
            {
                DataRow L = dtOld_Factor.Rows[r];
                Factor_Grid.Add_Row(DG);
                foreach (string Column in new[] { "Name_Kala", "Code_Kala", "V_Asl", "V_Fare", "Tedad", "Fi_Bed_Haz", "Fi_Ba_Takh", "Fi_Ba_Haz", "M_AV_Radf_K", "ID_tbl_Anbar", "ID_tbl_Kala", "ID_tblVahede_Kala", "MA_Radf_K", "AV_Radf_K", "ID_tbl_F_Aglm", "MO_Az_FO_Kala" })
                    DG[Column, r].Value = L[Column].ToString();
                DG["Takhfif_Radif_Megdar_Kala", r].Value = L["M_T_Radf_K"].ToString();
                DG["Takhfif_Radif_Darsad_Kala", r].Value = L["D_T_Radf_K"].ToString();
                DG["Mablagh_Khales_Radif", r].Value = L["M_KHLS"].ToString();
                Load_cmbVahed_DG(L["ID_tbl_Kala"].ToString(), r, L["ID_tblVahede_Kala"].ToString());
                Load_cmbAnbar_DG(L["ID_tbl_Kala"].ToString(), r, L["ID_tbl_Anbar"].ToString());
            }
            DG_CellEndEdit(null, null);
            LState.Text = "";
            Save_Final_Factor = "Is_Saved";
        }

        /// <summary>
        /// Saves a new pro-forma or writes back the loaded one, then shows it as saved.
        /// </summary>
        private void btnSave_Nesye_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            DG_CellEndEdit(null, null);
            bool New = ID_PF1 == 0;
            if (Update_Factor_And_Sanad_Function())
            {
                Load_Factor_Information();
                LState.Text = New ? "پیش فاکتور فروش ثبت گردید." : "پیش فاکتور فروش ویرایش گردید.";
            }
            else if (New)
                ID_PF1 = 0;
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
        /// The customer as the account picker hands it back (the shared search variables); a name
        /// typed by hand is no picked customer.
        /// </summary>
        private void cmbTarafHesab_Factor_TextChanged(object sender, EventArgs e)
        {
            bool Picked = cmbTarafHesab_Factor.Text == Global_Name_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = Picked ? Global_ID_tbl : "0";
            txtDev_Code_TarafHesab.Text = Picked ? Global_Code_Hesab_Sarfasl : "";
        }

        private void cmbTarafHesab_Factor_DropDown(object sender, EventArgs e)
        {
            new Search_Select.frmSearch_Select_Tafsil1("frmPish_Factor_Forosh", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code").ShowDialog();
            cmbTarafHesab_Factor.Text = Global_Name_Hesab_Sarfasl;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e) { Factor_Grid.Search_Kala(DGSearch, txtSearch.Text); }

        /// <summary>
        /// The goods chosen in the search list, handed to the line's pick (DG_CellMouseDoubleClick)
        /// in place of the goods picker's choice; 0 outside btnAdd_Click.
        /// </summary>
        long ID_tbl_Kala_Search = 0;

        /// <summary>
        /// Puts the goods chosen in the search list on the grid's last line as picking them on
        /// that line does (not before the customer is chosen): the sale price or the party
        /// group's price list, the period discount, in the main store and main unit.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (DGSearch.CurrentRow == null) return;
                if (DG.Rows.Count == 0 || Convert.ToString(DG["ID_tbl_Kala", DG.Rows.Count - 1].Value) != "0") Factor_Grid.Add_Row(DG);
                DG.CurrentCell = DG["Name_Kala", DG.Rows.Count - 1];
                ID_tbl_Kala_Search = long.Parse(DGSearch["ID_tbl_Kala_DGSearch", DGSearch.CurrentRow.Index].Value.ToString());
                DG_CellMouseDoubleClick(null, new DataGridViewCellMouseEventArgs(DG.CurrentCell.ColumnIndex, DG.CurrentCell.RowIndex, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            ID_tbl_Kala_Search = 0;
        }
    }
}
