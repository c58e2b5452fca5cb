/*
 * Shows a purchase pro-forma in the form, either blank or loaded from its saved rows, and lets the
 * user pick a supplier, add goods from a search list, save, or start over. Loading and saving both
 * end in New_Factor or Load_Factor_Information. Each of these fills the grid, calls DG_CellEndEdit
 * to recompute the totals and sets Save_Final_Factor to "Is_Saved". ID_tbl_P_Kh1 is the shared
 * state: zero means the pro-forma is not yet stored, and the save handler uses it to choose
 * between insert and update. The supplier combo and the account picker pass their choice through
 * the global variables Global_Name_Hesab_Sarfasl, Global_Code_Hesab_Sarfasl and Global_ID_tbl.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// The handlers the purchase pro-forma's designer wires up, as the sales pro-forma
    /// (frmPish_Factor_Forosh.Events.cs) has them: loading a new or a saved pro-forma, the
    /// supplier, the goods search beside the grid and adding the chosen goods, saving, a new pro-forma.
    /// </summary>
    public partial class frmPish_Factor_Kharid : Form
    {
        /// <summary>
        /// Runs once when the form opens. A nonzero ID_tbl_P_Kh1, set before the form is shown,
        /// loads that saved pro-forma; zero starts a blank one. Either way the goods search list is
        /// then filled from the current search text. Any exception is shown in a message box and
        /// the form stays open.
        /// </summary>
        private void frmPish_Factor_Kharid_Load(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_P_Kh1 != 0)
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
            // Zero marks the pro-forma as not yet in the database, so the next save inserts a row
            // instead of updating one.
            ID_tbl_P_Kh1 = 0;
            // An empty table keeps the conversion log from listing goods of a pro-forma that was
            // loaded earlier.
            dtOld_Factor = new DataTable();
            // Re-enables every control, which undoes the lock the conversion puts on the form
            // after it succeeds.
            foreach (Control ctl in Controls) ctl.Enabled = true;
            DG.Rows.Clear();
            DG_Add_Rows();
            TDate_Factor.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
            TDate_Create.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
            cmbTarafHesab_Factor.Text = "";
            tID_tbl_TarafHesab.Text = "0";
            txtDesc_Factor.Text = "";
            rdoKharid_Dakheli.Checked = true;
            LState.Text = "";
            dtSearch = s1_class.select("select MAX(N_P_Kh) AS Last_N_P_Kh from tbl_P_Kh where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
            // MAX over a year with no pro-forma gives a null that prints as empty, so the number
            // falls back to 1. Otherwise it is the largest number plus one; for example, 41 gives
            // 42.
            cmbNumber_Factor.Text = dtSearch.Rows.Count == 0 || dtSearch.Rows[0]["Last_N_P_Kh"].ToString() == "" ? "1" : (long.Parse(dtSearch.Rows[0]["Last_N_P_Kh"].ToString()) + 1).ToString();
            // Recomputes the totals over the single blank row, so the summary boxes start at zero.
            DG_CellEndEdit(null, null);
            // A blank pro-forma counts as saved, so New does not ask about losing it.
            Save_Final_Factor = "Is_Saved";
        }

        /// <summary>
        /// The saved pro-forma (Load_PF) with its lines, each in its store and unit.
        /// </summary>
        private void Load_Factor_Information()
        {
            // Header fields are read from row 0 and the loop reads line fields from every row, so
            // the procedure's rows each carry both. An id with no rows returns at once and leaves
            // the form as it was.
            dtOld_Factor = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Load_PF", ID_tbl_P_Kh1, Global_ID_tbl_SalMaly, "", "frmPish_Factor_Kharid");
            if (dtOld_Factor.Rows.Count == 0) return;
            DataRow F = dtOld_Factor.Rows[0];
            if (F["Type_Kharid"].ToString() == "Kharid_Varedaty") rdoKharid_Varedaty.Checked = true;
            else rdoKharid_Dakheli.Checked = true;
            cmbNumber_Factor.Text = F["N_P_Kh"].ToString();
            // The shared picker variables are set before the combo text. The TextChanged handler
            // then finds a matching name and keeps the supplier id and code instead of resetting
            // them to "0" and empty.
            Global_Name_Hesab_Sarfasl = F["Name_TarafHesab"].ToString();
            Global_Code_Hesab_Sarfasl = F["Code_TarafHesab"].ToString();
            Global_ID_tbl = F["ID_tbl_TarafHesab"].ToString();
            cmbTarafHesab_Factor.Text = Global_Name_Hesab_Sarfasl;
            tID_tbl_TarafHesab.Text = Global_ID_tbl;
            TDate_Factor.Text = F["Dte_P_Kh"].ToString();
            TDate_Create.Text = F["Dte_C_P_Kh"] + "_" + F["Tme_C_P_Kh"];
            txtDesc_Factor.Text = F["Dsc_P_Kh"].ToString();
            txtTakhfif_Nagdi_Megdar_Factor.Text = F["Tkh_N_P_Kh"].ToString();
            // The stored cash discount is an amount, so the discount mode is set to amount before
            // the totals are recomputed.
            Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";
            Takhfif_Nagdi_Megdar = double.Parse(F["Tkh_N_P_Kh"].ToString());
            DG.Rows.Clear();
            for (int r = 0; r < dtOld_Factor.Rows.Count; r++)
            {
                DataRow L = dtOld_Factor.Rows[r];
                // One grid row is added for each data row, so grid row r always matches data row r
                // in the loop.
                DG_Add_Rows();
                foreach (string Column in new[] { "Name_Kala", "Code_Kala", "V_Asl", "V_Fare", "Tedad", "Fi_Bed_Haz", "Fi_Ba_Takh", "Fi_Ba_Haz", "M_AV_Radf_K", "ID_tbl_Anbar", "ID_tbl_Kala", "ID_tblVahede_Kala", "MA_Radf_K", "AV_Radf_K", "ID_tbl_F_Aglm", "MO_Az_KH_Kala" })
                    DG[Column, r].Value = L[Column].ToString();
                DG["Takhfif_Radif_Megdar_Kala", r].Value = L["M_T_Radf_K"].ToString();
                DG["Takhfif_Radif_Darsad_Kala", r].Value = L["D_T_Radf_K"].ToString();
                DG["Mablagh_Khales_Radif", r].Value = L["M_KHLS"].ToString();
                // The saved unit and store ids are passed, so each row's combos open with the
                // stored choice selected.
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
            // Taken before the save, because the message shown afterwards depends on whether this
            // was an insert.
            bool New = ID_tbl_P_Kh1 == 0;
            if (Update_Pish_Factor_Function())
            {
                Load_Factor_Information();
                LState.Text = New ? "پیش فاکتور خرید ثبت گردید." : "پیش فاکتور خرید ویرایش گردید.";
            }
            else if (New)
                ID_tbl_P_Kh1 = 0;
            Cursor = Cursors.Default;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // The question is asked only while there are unsaved changes. A Yes result keeps the
            // current pro-forma; any other answer, or no question at all, goes on to a blank one.
            if (Save_Final_Factor == "Not_Saved"
                && MsgBox.ShowMessage(0, "تغییرات فاکتور ذخیره نشده است، فاکتور جدید ایجاد شود؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                return;
            New_Factor();
        }

        /// <summary>
        /// The supplier as the account picker hands it back (the shared search variables); a name
        /// typed by hand is no picked supplier.
        /// </summary>
        private void cmbTarafHesab_Factor_TextChanged(object sender, EventArgs e)
        {
            // Only text equal to the name the picker last returned counts as picked. Anything
            // typed by hand sets the id to "0", which btnAdd_Click rejects.
            bool Picked = cmbTarafHesab_Factor.Text == Global_Name_Hesab_Sarfasl;
            tID_tbl_TarafHesab.Text = Picked ? Global_ID_tbl : "0";
            txtDev_Code_TarafHesab.Text = Picked ? Global_Code_Hesab_Sarfasl : "";
        }

        private void cmbTarafHesab_Factor_DropDown(object sender, EventArgs e)
        {
            // The modal picker fills the shared variables. Setting the combo text afterwards fires
            // TextChanged, which copies the id and code into their boxes.
            new Search_Select.frmSearch_Select_Tafsil1("frmPish_Factor_Kharid", "tbl_TarafHesab(TaminKonande)", "", "Focus_On_Code").ShowDialog();
            cmbTarafHesab_Factor.Text = Global_Name_Hesab_Sarfasl;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e) { Factor_Grid.Search_Kala(DGSearch, txtSearch.Text); }

        /// <summary>
        /// Puts the goods chosen in the search list on the grid at its purchase price, in its main
        /// store and main unit; as the sales pro-forma's double-click, not before the supplier is chosen.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Empty and "0" both mean no supplier, because TextChanged writes "0" for a name that
            // was not picked.
            if (tID_tbl_TarafHesab.Text.Trim() == "" || tID_tbl_TarafHesab.Text.Trim() == "0")
            {
                MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                cmbTarafHesab_Factor.Focus();
                cmbTarafHesab_Factor.SelectAll();
                return;
            }
            try
            {
                // Add_Kala gives back the grid row it wrote, and a negative value when nothing was
                // added.
                int r = Factor_Grid.Add_Kala(DG, DGSearch, "Price_Kharid_Kala", "MO_Az_KH_Kala");
                if (r < 0) return;
                // Passing "0" preselects no saved unit or store, unlike the load path, which
                // passes the stored ids.
                Load_cmbVahed_DG(DG["ID_tbl_Kala", r].Value.ToString(), r, "0");
                Load_cmbAnbar_DG(DG["ID_tbl_Kala", r].Value.ToString(), r, "0");
                DG_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
