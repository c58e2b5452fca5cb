using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Factor_Kharid : Form
    {
        /// <summary>
        /// Adds a blank line under the last one, ready to pick an item.
        /// </summary>
        private void DG_Add_Rows()
        {
            Factor_Grid.Add_Row(DG);
        }

        /// <summary>
        /// Removes the line (the last remaining line is blanked) and refreshes the totals.
        /// </summary>
        private void DG_Dell_Rows(int Row_Index)
        {
            Factor_Grid.Delete_Row(DG, Row_Index);
            DG_CellEndEdit(null, null);
        }

        /// <summary>
        /// Shows the item's figures in the boxes under the grid, for the current line's store.
        /// </summary>
        private void Show_Seleted_Rows_Information(long ID_tbl_Kala)
        {
            try
            {
                int ID_tbl_Anbar = 0;
                if (DG.CurrentRow != null && DG["ID_tbl_Anbar", DG.CurrentRow.Index].Value != null)
                    int.TryParse(DG["ID_tbl_Anbar", DG.CurrentRow.Index].Value.ToString(), out ID_tbl_Anbar);
                Factor_Grid.Show_Kala_Information(ID_tbl_Kala, ID_tbl_Anbar, "frmPish_Factor_Kharid", T1, T2, T3, T4, T5, T6, T7);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Brings the grid up to date after a line changed or the cursor moved up: the totals
        /// are recalculated and the current line's item is shown under the grid.
        /// </summary>
        private void Up_DG()
        {
            DG_CellEndEdit(null, null);
            if (DG.CurrentRow != null && DG["ID_tbl_Kala", DG.CurrentRow.Index].Value != null
                && DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() != "" && DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() != "0")
                Show_Seleted_Rows_Information(long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim()));
        }

         /// <summary>
         /// Fills the unit combo of one grid row: the sub units first, then the main unit last.
         /// ID_Selected_Vahede "0" means the row has no saved unit, so the main unit is chosen.
         /// </summary>
         void Load_cmbVahed_DG(string ID_tbl_Kala_Str,int Row_Index,string ID_Selected_Vahede)
         {
             try
             {
                 arr_Vahed=null;
                 dtSearch = kala_class.select("select Vahede_Name from tbl_Zarayeb\r\n                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala\r\n                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 
                 dtSearch1 = kala_class.select("select top(1) Vahede_Name from tbl_Zarayeb\r\n                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala\r\n                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 if (dtSearch.Rows.Count == 0 && dtSearch1.Rows.Count == 0)
                 {
                     FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش برای کالای انتخاب شده، تعریف نشده است", "خطا", "تایید", "بله", "انصراف",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                     return;
                 }
                 // The array holds every sub unit plus one slot for the main unit. For example, 2
                 // sub units and 1 main unit give a length of 3.
                 arr_Vahed = new string[dtSearch.Rows.Count+dtSearch1.Rows.Count];
                 int i = 0;
                 for (i = 0; i < dtSearch.Rows.Count; i++)
                     arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();
                 // After the loop, i equals the number of sub units, so this slot is the last one
                 // and holds the main unit. With 2 sub units it is index 2.
                 arr_Vahed[i] = dtSearch1.Rows[0]["Vahede_Name"].ToString();
 
                 // Cell 4 is the unit column. The list is bound per cell because each item has its
                 // own units.
                 DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)DG.Rows[Row_Index].Cells[4];
                 R.DataSource = arr_Vahed;
                 if (ID_Selected_Vahede != "0")
                 {
                     dtSearch = kala_class.select("select Vahede_Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(ID_Selected_Vahede));
                     DG["Vahede_Name", Row_Index].Value = dtSearch.Rows[0]["Vahede_Name"].ToString();
                 }
                 else
                     DG["Vahede_Name", Row_Index].Value = arr_Vahed[i];
             }
             catch (Exception ex)
             {
 
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }

         /// <summary>
         /// Fills the warehouse combo of one grid row from the item's allowed warehouses. arr_Vahed
         /// is reused here to hold warehouse names.
         /// </summary>
         void Load_cmbAnbar_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Anbar)
         {
             try
             {
                 arr_Vahed = null;
                 string Anbar_Parent="";
                 dtSearch = s1_class.select("select ID_tbl_AnbarHa,ID_tbl_A_P from tbl_Kala where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 Anbar_Parent = dtSearch.Rows[0]["ID_tbl_A_P"].ToString();
                 // ID_tbl_AnbarHa stores warehouse ids joined by '-'. For example, "3-7" yields
                 // two names, looked up one query per id.
                 string[] Arr_Anbar_Ha = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');
                 arr_Vahed = new string[Arr_Anbar_Ha.Length];
                 for (int a = 0; a < Arr_Anbar_Ha.Length;a++ )
                 {
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(Arr_Anbar_Ha[a]));
                     arr_Vahed[a] = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
                 // Cell 3 is the warehouse column.
                 DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)DG.Rows[Row_Index].Cells[3];
                 R.DataSource = arr_Vahed;
                 if (ID_Selected_Anbar != "0")
                 {
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(ID_Selected_Anbar));
                     DG["Name_Anbar", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
                 else
                 {
                     // With no saved warehouse ("0"), the row defaults to the item's ID_tbl_A_P
                     // warehouse.
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(Anbar_Parent));
                     DG["Name_Anbar", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
             }
             catch (Exception ex)
             {
 
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }

        /// <summary>
        /// Recomputes every row of the invoice grid, then the tax, duty and cost totals and the
        /// commission. It stops at the first row whose warehouse is unknown. If a row's unit is
        /// unknown, that row is reset and the loop moves on. Any exception clears the discount
        /// cells of the row being processed and still refreshes the invoice totals.
        /// </summary>
        private void DG_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any edit marks the invoice unsaved, so the final-save state has to be reached again
            // after this recalculation.
            Save_Final_Factor = "Not_Saved";
            LState.Text = "";
            Mablagh = 0;
            // mpjt collects income tax and amvj collects duties over the rows. Each is floored as
            // it grows.
            double mpjt = 0, amvj = 0;
            // Rcount is declared outside the try block so the catch block knows which row was
            // being processed when the failure happened.
            int Rcount = 0;
            // Tax and duty start at zero because the loop below rebuilds them from scratch on
            // every edit.
            TMablagh_Maliyat.Text = "0";
            TMablagh_Avarez.Text = "0";

            // The summary discount boxes are cleared. Only a row whose discount amount was changed
            // writes its percentage back into them.
            txtTakhfif_Radif_Darsad_Kala.Text = "0";
            txtTakhfif_Radif_Megdar_Kala.Text = "0";
            txtTakhfif_Radif_Darsad_Kala2.Text = "0";
            txtTakhfif_Radif_Megdar_Kala2.Text = "0";

            try
            {
                // The Old_ arrays hold each row's discounts from the previous pass. Comparing
                // against them tells whether the user changed the amount or the percentage.
                // Resizing keeps old values by index, so when rows are inserted or deleted above a
                // row, that row is compared with another row's history.
                Array.Resize<double>(ref Old_Takhfif_Radif_Megdar_Kala, DG.Rows.Count);
                Array.Resize<double>(ref Old_Takhfif_Radif_Darsad_Kala, DG.Rows.Count);
                Array.Resize<double>(ref Old_Takhfif_Radif_Megdar_Kala2, DG.Rows.Count);
                Array.Resize<double>(ref Old_Takhfif_Radif_Darsad_Kala2, DG.Rows.Count);
                // Tedad_Radif_Str holds each row's quantity in the main unit. It is zeroed on
                // every pass, so a row whose unit is never resolved counts as zero quantity.
                Array.Resize<double>(ref Tedad_Radif_Str, DG.Rows.Count);
                double a = 0;
                Tedad_Radif_Str = Enumerable.Repeat(a, Tedad_Radif_Str.Length).ToArray();
                // The per-row pipeline runs in this order: resolve the warehouse, resolve the unit
                // and quantity, apply discount 1, then discount 2. Each step reads the cells
                // written by the step before it.
                for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                {
                    //Anbar
                    if (DG["Name_Anbar", Rcount].Value != null && DG["Name_Anbar", Rcount].Value.ToString() != "0")
                    {
                        // The quote is doubled so a name containing an apostrophe stays inside the
                        // SQL string literal.
                        dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + DG["Name_Anbar", Rcount].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                            DG["ID_tbl_Anbar", Rcount].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (Rcount + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // An unknown warehouse aborts the whole recalculation. Rows after this
                            // one, the totals and the commission are not updated.
                            return;
                        }
                    }
                    //Asl Radif
                    if (DG["V_Asl", Rcount].Value == null || DG["V_Asl", Rcount].Value.ToString().Trim() == string.Empty)
                        DG["V_Asl", Rcount].Value = "0";

                    //Fare Radif
                    if (DG["Vahede_Name", Rcount].Value != null && DG["Vahede_Name", Rcount].Value.ToString() != "")
                    {
                        dtSearch = anbar_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + DG["Vahede_Name", Rcount].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count == 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش انتخاب شده در ردیف " + (Rcount + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // With an unknown unit the row keeps quantity zero. Its cost, tax and
                            // duty are still computed from that zero quantity.
                            DG["V_Asl", Rcount].Value = "0";
                            DG["V_Fare", Rcount].Value = "0";
                            DG["V_Fare", Rcount].ReadOnly = true;
                            continue;
                        }
                        DG["ID_tblVahede_Kala", Rcount].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();

                        // Loads every conversion row for the item. Rows[0] below assumes the item
                        // has at least one entry. With none, the exception goes to the catch
                        // block.
                        dtSearch = kala_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", Rcount].Value.ToString().Trim()).ToString());
                        // The main unit was chosen, so V_Asl is already the quantity and the
                        // sub-unit entry is locked at zero.
                        if (dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString() == DG["ID_tblVahede_Kala", Rcount].Value.ToString())
                        {
                            DG["Tedad", Rcount].Value = DG["V_Asl", Rcount].Value.ToString().Trim();
                            Tedad_Radif_Str[Rcount] = double.Parse(DG["V_Asl", Rcount].Value.ToString().Trim());
                            DG["V_Fare", Rcount].Value = "0";
                            DG["V_Fare", Rcount].ReadOnly = true;
                            DG["Tedad1", Rcount].Value = "0";

                            // Tedad1 shows the same quantity in the first real sub-unit. For
                            // example, 3 main units with Zarib 12 gives 36.
                            dtSearch = kala_class.select("select top(1) ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tblVahede_Farei!=0 AND ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", Rcount].Value.ToString().Trim()).ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                DG["Tedad1", Rcount].Value = (double.Parse(DG["V_Asl", Rcount].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Zarib"].ToString()) +
                                    double.Parse(DG["V_Fare", Rcount].Value.ToString().Trim()));
                            }
                        }
                        else
                        {
                            // A sub-unit was chosen, so both V_Asl and V_Fare are editable.
                            DG["V_Fare", Rcount].ReadOnly = false;

                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                if (dtSearch.Rows[i]["ID_tblVahede_Farei"].ToString() == DG["ID_tblVahede_Kala", Rcount].Value.ToString())
                                {
                                    // Quantity in main units is sub-units divided by Zarib plus
                                    // main units. For example, V_Fare 6 with Zarib 12 and V_Asl 2
                                    // gives 2.5.
                                    DG["Tedad", Rcount].Value = double.Parse(DG["V_Fare", Rcount].Value.ToString().Trim()) / double.Parse(dtSearch.Rows[i]["Zarib"].ToString()) + double.Parse(DG["V_Asl", Rcount].Value.ToString().Trim());
                                    // The displayed quantity is cut to 7 characters, not rounded,
                                    // and the row total uses this cut value. For example, 1/3
                                    // shows as 0.33333.
                                    if (DG["Tedad", Rcount].Value.ToString().Trim().Length > 7) DG["Tedad", Rcount].Value = DG["Tedad", Rcount].Value.ToString().Trim().Substring(0, 7);
                                    DG["Tedad1", Rcount].Value = (double.Parse(DG["V_Asl", Rcount].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[i]["Zarib"].ToString()) +
                                        double.Parse(DG["V_Fare", Rcount].Value.ToString().Trim()));
                                    Tedad_Radif_Str[Rcount] = double.Parse(DG["Tedad", Rcount].Value.ToString().Trim());
                                }
                            }
                        }
                    }

                    //Fi_Bd_Haz
                    if (DG["Fi_Bed_Haz", Rcount].Value == null ||
                        DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim() == string.Empty)
                        DG["Fi_Bed_Haz", Rcount].Value = "0";

                    //Fi_Ba_Haz
                    if (DG["Fi_Ba_Haz", Rcount].Value.ToString().Trim() == string.Empty)
                        DG["Fi_Ba_Haz", Rcount].Value = "0";

                    //Mablagh Kol Radif
                    if (chkArz.Checked == false)
                    {
                        // Outside foreign-currency mode the unit price is rounded to a whole
                        // number. In currency mode decimals are kept.
                        DG["Fi_Bed_Haz", Rcount].Value = Math.Round(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")));
                        DG["Fi_Ba_Takh", Rcount].Value = DG["Fi_Bed_Haz", Rcount].Value.ToString();
                    }
                    // The price after discount starts equal to the base price and is lowered again
                    // once the discounts are known.
                    DG["Fi_Ba_Takh", Rcount].Value = DG["Fi_Bed_Haz", Rcount].Value.ToString();
                    // Without extra-cost spreading, the price including costs equals the
                    // discounted price.
                    if (chkHaz_Shekan.Checked == false)
                        DG["Fi_Ba_Haz", Rcount].Value = DG["Fi_Ba_Takh", Rcount].Value.ToString();


                    DG["Mablagh_Kol_Radif", Rcount].Value = (Tedad_Radif_Str[Rcount] * double.Parse(DG["Fi_Ba_Takh", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();
                    // A row with no discount values yet gets zeros. It skips the discount and tax
                    // passes, so its pre-discount total stands as the net total.
                    if (DG["Takhfif_Radif_Megdar_Kala", Rcount].Value == null || DG["Takhfif_Radif_Darsad_Kala", Rcount].Value == null)
                    {
                        DG["Takhfif_Radif_Megdar_Kala", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala", Rcount].Value = "0";
                        DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";

                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value.ToString();

                        continue;
                    }

                    //Mahasebat
                    Mablagh = double.Parse(DG["Mablagh_Kol_Radif", Rcount].Value.ToString());
                    double Test_Tkh_R_M = double.Parse(DG["Takhfif_Radif_Megdar_Kala", Rcount].Value.ToString().Trim().Replace(",", ""));
                    double Test_Tkh_R_D = double.Parse(DG["Takhfif_Radif_Darsad_Kala", Rcount].Value.ToString().Trim());

                    // Both discount inputs are zero or negative, so both discounts are cleared and
                    // the net equals the gross. Processing still continues below.
                    if (Test_Tkh_R_M <= 0 && Test_Tkh_R_D <= 0)
                    {
                        DG["Takhfif_Radif_Megdar_Kala", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala", Rcount].Value = "0";
                        DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = Mablagh.ToString();
                    }
                    // When the amount differs from the last pass, the user edited the amount and
                    // the percentage is derived from it. Otherwise a changed percentage drives the
                    // amount.
                    if (Test_Tkh_R_M != Old_Takhfif_Radif_Megdar_Kala[Rcount])//Moqayese Megdar Tkh Radifeh
                    {
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Test_Tkh_R_M).ToString();
                        // A discount that reaches or exceeds the row total is rejected. Both
                        // discounts are reset and the row skips the rest of its processing.
                        if (Mablagh - Test_Tkh_R_M <= 0)
                        {
                            DG["Takhfif_Radif_Megdar_Kala", Rcount].Value = "0";
                            DG["Takhfif_Radif_Darsad_Kala", Rcount].Value = "0";
                            DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                            DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                            DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value.ToString();
                            DG["M_P_AZ_TK_Haz", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value;
                            continue;
                        }
                        // For example, a discount of 150 on a total of 1000 gives 15 percent.
                        double Tkh_Drsd_D = (Test_Tkh_R_M * 100) / Mablagh;
                        if (Tkh_Drsd_D >= 0)
                        {
                            // The percentage text is split on '/' and kept to two digits after it.
                            // This assumes the current culture formats the decimal separator as
                            // '/'. Under a '.' culture the value passes through as it is.
                            string[] strtest = Tkh_Drsd_D.ToString().Split('/');
                            DG["Takhfif_Radif_Darsad_Kala", Rcount].Value = strtest[0];
                            if (strtest.Length > 1)
                            {
                                if (strtest[1].Length >= 2)
                                    DG["Takhfif_Radif_Darsad_Kala", Rcount].Value += "/" + strtest[1].Substring(0, 2);
                                else
                                    DG["Takhfif_Radif_Darsad_Kala", Rcount].Value += "/" + strtest[1];
                            }

                            txtTakhfif_Radif_Darsad_Kala.Text = DG["Takhfif_Radif_Darsad_Kala", Rcount].Value.ToString();
                        }
                    }
                    else if (Test_Tkh_R_D != Old_Takhfif_Radif_Darsad_Kala[Rcount])//Moqayese Darsad Takhfif
                    {
                        // For example, 10 percent of 1000 gives a discount amount of 100. The grid
                        // shows the rounded amount, but the net uses the unrounded one.
                        double Drsd_Tkh_D = Test_Tkh_R_D * Mablagh / 100;
                        DG["Takhfif_Radif_Megdar_Kala", Rcount].Value = Math.Round(Drsd_Tkh_D).ToString();
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Drsd_Tkh_D).ToString();
                    }
                    else
                    {
                        // Nothing was edited, so the stored amount is reapplied and the percentage
                        // is recomputed from the current total.
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Test_Tkh_R_M).ToString();
                        if (Mablagh - Test_Tkh_R_M <= 0)
                        {
                            DG["Takhfif_Radif_Megdar_Kala", Rcount].Value = "0";
                            DG["Takhfif_Radif_Darsad_Kala", Rcount].Value = "0";
                            DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                            DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                            DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value.ToString();
                            continue;
                        }
                        double Tkh_Drsd_D = 0;
                        if (Test_Tkh_R_M == 0)
                            Tkh_Drsd_D = 0;
                        else
                            Tkh_Drsd_D = (Test_Tkh_R_M * 100) / Mablagh;
                        if (Tkh_Drsd_D >= 0)
                        {
                            string[] strtest = Tkh_Drsd_D.ToString().Split('/');
                            DG["Takhfif_Radif_Darsad_Kala", Rcount].Value = strtest[0];
                            if (strtest.Length > 1)
                            {
                                if (strtest[1].Length >= 2)
                                    DG["Takhfif_Radif_Darsad_Kala", Rcount].Value += "/" + strtest[1].Substring(0, 2);
                                else
                                    DG["Takhfif_Radif_Darsad_Kala", Rcount].Value += "/" + strtest[1];
                            }

                            txtTakhfif_Radif_Darsad_Kala.Text = DG["Takhfif_Radif_Darsad_Kala", Rcount].Value.ToString();
                        }
                    }

                    //Mohasebe 2
                    Old_Takhfif_Radif_Megdar_Kala[Rcount] = double.Parse(DG["Takhfif_Radif_Megdar_Kala", Rcount].Value.ToString().Trim().Replace(",", ""));
                    Old_Takhfif_Radif_Darsad_Kala[Rcount] = double.Parse(DG["Takhfif_Radif_Darsad_Kala", Rcount].Value.ToString().Trim());


                    // The discount is spread over the unit price. For example, a 100 discount on 4
                    // units lowers a 1000 unit price to 975. The row total is rebuilt as price ×
                    // quantity − discount and floored.
                    if (Tedad_Radif_Str[Rcount] > 0)
                    {
                        Mablagh = Old_Takhfif_Radif_Megdar_Kala[Rcount] / Tedad_Radif_Str[Rcount];
                        DG["Fi_Ba_Takh", Rcount].Value = Math.Floor(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) - Mablagh).ToString();
                        DG["Fi_Ba_Haz", Rcount].Value = DG["Fi_Ba_Takh", Rcount].Value.ToString();
                        DG["Mablagh_Kol_Radif", Rcount].Value = Math.Floor(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[Rcount] - Old_Takhfif_Radif_Megdar_Kala[Rcount]).ToString();
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value.ToString();

                        DG["M_P_AZ_TK_Haz", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value;
                    }

                    // With no second discount cells, the row keeps discount 1 only.
                    if (DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value == null || DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value == null)
                    {
                        DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                        continue;
                    }

                    //Mahasebat
                    Mablagh = double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString());
                    Test_Tkh_R_M = double.Parse(DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value.ToString().Trim().Replace(",", ""));
                    Test_Tkh_R_D = double.Parse(DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value.ToString().Trim());

                    // Unlike discount 1, a row with no second discount skips its remaining
                    // discount processing.
                    if (Test_Tkh_R_M <= 0 && Test_Tkh_R_D <= 0)
                    {
                        DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                        continue;
                    }
                    if (Test_Tkh_R_M != Old_Takhfif_Radif_Megdar_Kala2[Rcount])
                    {
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Test_Tkh_R_M).ToString();
                        if (Mablagh - Test_Tkh_R_M <= 0)
                        {
                            DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                            DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                            // Rejecting the second discount keeps the discount 1 net.
                            DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = Mablagh.ToString();
                            continue;
                        }
                        double Tkh_Drsd_D = (Test_Tkh_R_M * 100) / Mablagh;
                        if (Tkh_Drsd_D >= 0)
                        {
                            string[] strtest = Tkh_Drsd_D.ToString().Split('/');
                            DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = strtest[0];
                            if (strtest.Length > 1)
                            {
                                if (strtest[1].Length >= 2)
                                    DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value += "/" + strtest[1].Substring(0, 2);
                                else
                                    DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value += "/" + strtest[1];
                            }

                            txtTakhfif_Radif_Darsad_Kala2.Text = DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value.ToString();
                        }
                    }
                    else if (Test_Tkh_R_D != Old_Takhfif_Radif_Darsad_Kala2[Rcount])
                    {
                        // Here the second discount amount is rounded before it is subtracted,
                        // unlike the percentage path of discount 1.
                        double Drsd_Tkh_D = Math.Round(Test_Tkh_R_D * Mablagh / 100);
                        DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = Drsd_Tkh_D;
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Drsd_Tkh_D).ToString();
                    }
                    else
                    {
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Test_Tkh_R_M).ToString();
                        if (Mablagh - Test_Tkh_R_M <= 0)
                        {
                            DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                            DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                            DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = Mablagh.ToString();
                            continue;
                        }
                        double Tkh_Drsd_D = 0;
                        if (Test_Tkh_R_M == 0)
                            Tkh_Drsd_D = 0;
                        else
                            Tkh_Drsd_D = (Test_Tkh_R_M * 100) / Mablagh;
                        if (Tkh_Drsd_D >= 0)
                        {
                            string[] strtest = Tkh_Drsd_D.ToString().Split('/');
                            DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = strtest[0];
                            if (strtest.Length > 1)
                            {
                                if (strtest[1].Length >= 2)
                                    DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value += "/" + strtest[1].Substring(0, 2);
                                else
                                    DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value += "/" + strtest[1];
                            }

                            txtTakhfif_Radif_Darsad_Kala2.Text = DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value.ToString();
                        }
                    }
                    Old_Takhfif_Radif_Megdar_Kala2[Rcount] = double.Parse(DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value.ToString().Trim().Replace(",", ""));
                    Old_Takhfif_Radif_Darsad_Kala2[Rcount] = double.Parse(DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value.ToString().Trim());

                    if (Tedad_Radif_Str[Rcount] > 0)
                    {
                        // Both discounts together lower the unit price. For example, 100 + 50 on 5
                        // units reduces the price by 30.
                        Mablagh = (Old_Takhfif_Radif_Megdar_Kala[Rcount] + Old_Takhfif_Radif_Megdar_Kala2[Rcount]) / Tedad_Radif_Str[Rcount];
                        DG["Fi_Ba_Takh", Rcount].Value = Math.Floor(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) - Mablagh).ToString();
                        DG["Fi_Ba_Haz", Rcount].Value = DG["Fi_Ba_Takh", Rcount].Value.ToString();
                        DG["Mablagh_Kol_Radif", Rcount].Value = Math.Floor(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[Rcount] - (Old_Takhfif_Radif_Megdar_Kala[Rcount] + Old_Takhfif_Radif_Megdar_Kala2[Rcount])).ToString();
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value.ToString();

                        DG["M_P_AZ_TK_Haz", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value;
                    }

                }
                Mablagh = 0;
                double Ftk_Haz = 0;
                // Extra invoice costs are spread only when spreading is on and the cost is
                // positive. cmbTyp_Haz picks the method: 0 by quantity, 1 equally per row, 2 by
                // row value.
                if (chkHaz_Shekan.Checked == true && double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) > 0)
                {
                    if (cmbTyp_Haz.SelectedIndex == 0)
                    {
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                            Mablagh = Mablagh + Tedad_Radif_Str[Rcount];
                        Mablagh = double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) / Mablagh;
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                        {
                            DG["Fi_Ba_Haz", Rcount].Value = (Mablagh + double.Parse(DG["Fi_Ba_Takh", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();
                            DG["Mablagh_Kol_Radif", Rcount].Value = (Tedad_Radif_Str[Rcount] * double.Parse(DG["Fi_Ba_Haz", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();

                            // M_P_AZ_TK_Haz is the net after discounts plus this row's share of
                            // the cost. Mablagh_Khales_Radif adds the previous tax and duty, and
                            // the tax loop below overwrites it.
                            DG["M_P_AZ_TK_Haz", Rcount].Value = (double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString().Trim().Replace(",", "")) + Mablagh * Tedad_Radif_Str[Rcount]).ToString();
                            DG["Mablagh_Khales_Radif", Rcount].Value = (double.Parse(DG["M_P_AZ_TK_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) + double.Parse(DG["M_AV_Radf_K", Rcount].Value.ToString())).ToString();
                        }
                    }
                    if (cmbTyp_Haz.SelectedIndex == 1)
                    {
                        // Equal share per row: for example, 300 over 3 rows gives 100 per row,
                        // which is then divided by that row's quantity to get the per-unit amount.
                        Mablagh = double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) / Tedad_Radif_Str.Count(t => t > 0);
                        double Sahm_Radif = Mablagh;
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                        {
                            Mablagh = Tedad_Radif_Str[Rcount] > 0 ? Sahm_Radif / Tedad_Radif_Str[Rcount] : 0;
                            DG["Fi_Ba_Haz", Rcount].Value = (Mablagh + double.Parse(DG["Fi_Ba_Takh", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();
                            DG["Mablagh_Kol_Radif", Rcount].Value = (Tedad_Radif_Str[Rcount] * double.Parse(DG["Fi_Ba_Haz", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();

                            DG["M_P_AZ_TK_Haz", Rcount].Value = (double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString().Trim().Replace(",", "")) + Mablagh * Tedad_Radif_Str[Rcount]).ToString();
                            DG["Mablagh_Khales_Radif", Rcount].Value = (double.Parse(DG["M_P_AZ_TK_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) + double.Parse(DG["M_AV_Radf_K", Rcount].Value.ToString())).ToString();
                        }
                    }
                    if (cmbTyp_Haz.SelectedIndex == 2)
                    {
                        // Row weights come from Mablagh_Kol_Radif, which still holds the
                        // post-discount totals. Rows handled earlier in the same loop are
                        // overwritten only after the sum is taken.
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                            Mablagh = Mablagh + double.Parse(DG["Mablagh_Kol_Radif", Rcount].Value.ToString().Trim().Replace(",", ""));
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                        {
                            // A row's percentage of the total value is divided by its quantity to
                            // get a per-unit cost. For example, 40% of a 500 cost over 4 units
                            // adds 50 per unit.
                            Ftk_Haz = (double.Parse(DG["Mablagh_Kol_Radif", Rcount].Value.ToString().Trim().Replace(",", "")) * 100 / Mablagh);
                            Ftk_Haz = Tedad_Radif_Str[Rcount] > 0 ? Ftk_Haz / Tedad_Radif_Str[Rcount] : 0;
                            Ftk_Haz = double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) * Ftk_Haz / 100;
                            DG["Fi_Ba_Haz", Rcount].Value = (Ftk_Haz + double.Parse(DG["Fi_Ba_Takh", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();
                            DG["Mablagh_Kol_Radif", Rcount].Value = (Tedad_Radif_Str[Rcount] * double.Parse(DG["Fi_Ba_Haz", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();

                            DG["M_P_AZ_TK_Haz", Rcount].Value = (double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString().Trim().Replace(",", "")) + Ftk_Haz * Tedad_Radif_Str[Rcount]).ToString();
                            DG["Mablagh_Khales_Radif", Rcount].Value = (double.Parse(DG["M_P_AZ_TK_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) + double.Parse(DG["M_AV_Radf_K", Rcount].Value.ToString())).ToString();
                        }
                    }

                }

                Rcount = 0;
                for (; Rcount < DG.Rows.Count; Rcount++)
                {
                    Ftk_Haz = 0;
                    Mablagh = 0;
                    // Tax and duty are charged only on rows not marked exempt. Exempt rows keep
                    // zero tax and duty.
                    if (Convert.ToBoolean(DG["MO_Az_KH_Kala", Rcount].Value) == false)
                    {
                        // Tax and duty are percentages of the net after discounts, not of the
                        // cost-loaded amount.
                        Ftk_Haz = double.Parse(DG["MA_Radf_K", Rcount].Value.ToString().Trim()) * double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString().Replace(",", "").Trim()) / 100;
                        // Flooring the running sum on each row drops fractions row by row, so the
                        // total can be lower than floor of the exact sum.
                        mpjt = Math.Floor(mpjt + Ftk_Haz);
                        Mablagh = double.Parse(DG["AV_Radf_K", Rcount].Value.ToString().Trim()) * double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString().Replace(",", "").Trim()) / 100;
                        amvj = Math.Floor(amvj + Mablagh);
                    }
                    // The row net is the cost-loaded amount plus this row's tax and duty, floored.
                    DG["Mablagh_Khales_Radif", Rcount].Value = Math.Floor((double.Parse(DG["M_P_AZ_TK_Haz", Rcount].Value.ToString().Replace(",", "").Trim()) + Ftk_Haz + Mablagh)).ToString();
                    DG["M_AV_Radf_K", Rcount].Value = Math.Floor(Ftk_Haz + Mablagh).ToString();
                }

                //Haz_Shekan
                if (dthazine.Rows.Count > 0)
                    mpjt += double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());

                // The currency mode and the local mode both floor the totals the same way.
                if (chkArz.Checked)
                {
                    TMablagh_Maliyat.Text = Math.Floor(mpjt).ToString();
                    TMablagh_Avarez.Text = Math.Floor(amvj).ToString();
                }
                else
                {
                    TMablagh_Maliyat.Text = Math.Floor(mpjt).ToString();
                    TMablagh_Avarez.Text = Math.Floor(amvj).ToString();
                }


                // While costs are being spread, the summary discount, tax and duty boxes are
                // locked so they cannot be edited by hand.
                if (chkHaz_Shekan.Checked)
                {
                    txtTakhfif_Radif_Darsad_Kala.ReadOnly = true;
                    txtTakhfif_Radif_Megdar_Kala.ReadOnly = true;
                    txtTakhfif_Radif_Darsad_Kala2.ReadOnly = true;
                    txtTakhfif_Radif_Megdar_Kala2.ReadOnly = true;
                    txtMaliyat.ReadOnly = true;
                    txtAvarez.ReadOnly = true;
                }
                else
                {
                    txtTakhfif_Radif_Darsad_Kala.ReadOnly = false;
                    txtTakhfif_Radif_Megdar_Kala.ReadOnly = false;
                    txtTakhfif_Radif_Darsad_Kala2.ReadOnly = false;
                    txtTakhfif_Radif_Megdar_Kala2.ReadOnly = false;
                    txtMaliyat.ReadOnly = false;
                    txtAvarez.ReadOnly = false;
                }

                // The invoice totals are computed only after every row is final.
                Calculate_Factor();
            }
            catch (Exception ex)
            {
                // Rcount can equal the row count when the failure comes after the row loop, so the
                // check prevents indexing past the end.
                if (Rcount < DG.Rows.Count)
                {
                    DG["Takhfif_Radif_Megdar_Kala", Rcount].Value = "0";
                    DG["Takhfif_Radif_Darsad_Kala", Rcount].Value = "0";
                    DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                    DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                }

                // Totals are refreshed even after a failure, so the header matches whatever the
                // rows now hold.
                Calculate_Factor();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// محاسبه فاکتور 
        /// </summary>
        private void Calculate_Factor()
        {
            try
            {
                // Any recalculation makes the invoice count as unsaved until it is saved again.
                Save_Final_Factor = "Not_Saved";

                double MablaghKhales_Factor = 0;
                Mablagh = 0;

                //بازنشانی فاکتور
                txtKol_Tedad_Farei.Text = "0";
                txtKol_Tedad_Asli.Text = "0";
                txtMablagh_Koll.Text = "0";
                txtJam_Takhfifat.Text = "0";
                TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
                txtMablagh_Khales_Radif.Text = "0";
                TCount_Kol_Mablagh2.Text = "0";
                TBagimande.Text = "0";
                TCount_Kol_Mablagh3.Text = "";


                // With no rows, the invoice keeps the zeroed totals set just above.
                if (DG.Rows.Count <= 0) return;

                //محاسبه زیر فاکتور
                txtKol_Tedad_Asli.Text = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                                          select double.Parse(sum.Cells["V_Asl"].Value.ToString())).Sum().ToString();

                txtKol_Tedad_Farei.Text = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                                           select double.Parse(sum.Cells["Tedad"].Value.ToString())).Sum().ToString();

                // This total is formatted with thousands separators, so commas are stripped before
                // it is parsed again below.
                TMablagh_Takhfif_RadifHaye_KalaHa.Text = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                                                          select double.Parse(sum.Cells["Takhfif_Radif_Megdar_Kala"].Value.ToString())).Sum().ToString("N0");

                Mablagh = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                           select double.Parse(sum.Cells["Mablagh_Kol_Radif"].Value.ToString())).Sum();

                MablaghKhales_Factor = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                                        select double.Parse(sum.Cells["Mablagh_Khales_Radif"].Value.ToString())).Sum();

                txtMablagh_Khales_Radif.Text = Math.Round(MablaghKhales_Factor).ToString();


                txtMablagh_Koll.Text = Math.Round(Mablagh).ToString();

                //محاسبه تخفیف نقدی به صورت درصدی
                if (Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar == "Darsad" && Takhfif_Nagdi_Megdar > 0)
                {
                    // A percentage discount is turned into an amount, e.g. net 1,000,000 at 5
                    // gives 50,000. That amount replaces Takhfif_Nagdi_Megdar.
                    Mablagh = ((MablaghKhales_Factor * Takhfif_Nagdi_Megdar) / 100);
                    Takhfif_Nagdi_Megdar = Math.Round(Mablagh);
                    txtTakhfif_Nagdi_Megdar_Factor.Text = Math.Round(Mablagh).ToString();
                    Old_Takhfif_Nagdi_Megdar = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                }

                //محاسبه تخفیف نقدی به صورت مقداری
                if (Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar == "Megdar")
                {
                    // A discount larger than the net total is cancelled and reported instead of
                    // making the total negative.
                    if (Takhfif_Nagdi_Megdar > MablaghKhales_Factor)
                    {
                        txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
                        txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
                        Takhfif_Nagdi_Megdar = 0;
                        Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تخفیف نقدی اعمال شده نباید بیشتر از مبلغ فاکتور باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                    else
                    {
                        // A discount exactly equal to the net total keeps the amount but leaves
                        // the percent box unchanged.
                        if (Takhfif_Nagdi_Megdar > 0 && Takhfif_Nagdi_Megdar < MablaghKhales_Factor)
                        {
                            Mablagh = (Takhfif_Nagdi_Megdar * 100) / MablaghKhales_Factor;
                            // The percent is split on '/', the decimal separator used here. It is
                            // truncated, not rounded, to two decimals, e.g. 12/3456 shows 12/34.
                            // Old_Takhfif_Nagdi_Darsad changes only when there is a fractional
                            // part.
                            string[] Csplit = Mablagh.ToString().Split('/');
                            txtTakhfif_Nagdi_Darsad_Factor.Text = Csplit[0];
                            if (Csplit.Length > 1)
                            {
                                if (Csplit[1].Length >= 2) txtTakhfif_Nagdi_Darsad_Factor.Text += "/" + Csplit[1].Substring(0, 2);
                                else txtTakhfif_Nagdi_Darsad_Factor.Text += "/" + Csplit[1];
                                Old_Takhfif_Nagdi_Darsad = double.Parse(txtTakhfif_Nagdi_Darsad_Factor.Text.Trim().Replace(",", ""));
                            }
                        }
                    }
                }
                // From here on the discount is held as an amount. A percentage is converted only
                // once, and later recalculations keep the same amount even if line totals change.
                Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";

                //محاسبه زیر فاکتور نهایی
                MablaghKhales_Factor -= Takhfif_Nagdi_Megdar;
                // Total discounts are the line discounts plus the cash discount amount.
                txtJam_Takhfifat.Text = (double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""))).ToString();
                TCount_Kol_Mablagh2.Text = Math.Round(MablaghKhales_Factor).ToString();

                // The remaining balance is the discounted net minus what was already paid, and it
                // can go negative.
                TBagimande.Text = Math.Round(MablaghKhales_Factor - Old_Mablagh_Pardakht_Factor).ToString();

                // The amount in words comes from the rounded net shown in TCount_Kol_Mablagh2.
                TCount_Kol_Mablagh3.Text = Number_To_Harf_class.num2str(Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Replace(",", "").Trim())).ToString());
                TCount_Kol_Mablagh3.Text += " ریال";


            }
            catch (Exception exception)
            {
                // Mablagh is cleared so no partial sum from a failed calculation is left behind.
                Mablagh = 0;
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

        /// <summary>
        /// Stores each line's price as the item's last purchase price: the price goes to the main or
        /// the secondary unit's price, by the unit the line was bought in; the other one stays.
        /// </summary>
        private void Update_Last_Price_Kharid_Kala()
        {
            try
            {
                for (int r = 0; r < DG.Rows.Count; r++)
                {
                    kala_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", r].Value.ToString().Trim());
                    dtSearch = kala_class.select("select Price_Kharid_Kala,Price_Kharid_Kala_Farei from tbl_Kala where ID_tbl_Kala=" + kala_class._ID_tbl_Kala);
                    if (dtSearch.Rows.Count == 0) continue;
                    kala_class._Price_Kharid_Kala = double.Parse(dtSearch.Rows[0]["Price_Kharid_Kala"].ToString());
                    kala_class._Price_Kharid_Kala_Farei = double.Parse(dtSearch.Rows[0]["Price_Kharid_Kala_Farei"].ToString());
                    dtSearch = kala_class.select("select top(1) Vahede_Name from tbl_Zarayeb inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala where ID_tbl_Kala=" + kala_class._ID_tbl_Kala);
                    double Fi = double.Parse(DG["Fi_Bed_Haz", r].Value.ToString().Trim().Replace(",", ""));
                    if (dtSearch.Rows.Count == 0 || DG["Vahede_Name", r].Value.ToString() == dtSearch.Rows[0]["Vahede_Name"].ToString())
                        kala_class._Price_Kharid_Kala = Fi;
                    else
                        kala_class._Price_Kharid_Kala_Farei = Fi;
                    kala_class.Update_Last_Price_kharid_Kala();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Saves a new purchase pro-forma (ID_tbl_P_Kh1 0) or writes the loaded one back, also
        /// before it is converted: its header from the form, and its lines replaced by the grid's
        /// lines, in one transaction that is rolled back on any failure.
        /// </summary>
        private bool Update_Pish_Factor_Function()
        {
            try
            {
                if (!Check_Pish_Factor_Lines()) { Save_Final_Factor = "Not_Saved"; return false; }
                if (cmbTarafHesab_Factor.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                Pish_Factor.Set_Arz_Fields();
                // In currency mode each total is stored twice. The _Az field holds the amount in
                // the foreign currency, and the plain field holds that amount times the rate,
                // rounded. For example, 100.5 at a rate of 42,000 is stored as 4,221,000 and
                // 100.5. In local mode the texts are stored without rounding.
                if (chkArz.Checked)
                {
                    Pish_Factor._ID_tbl_Arz = int.Parse(txtID_tbl_Arz.Text);
                    Pish_Factor._Mbg_Arz = double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));

                    Pish_Factor._Tkh_N_P_Kh = Math.Round(double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) *
                        double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    Pish_Factor._Tkh_N_P_Kh_Az = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                    Pish_Factor._Tkh_K_P_Kh = 0;

                    // The total discount is the row discounts plus the cash discount. The general
                    // discount field is always stored as zero here.
                    Pish_Factor._Tkh_A_P_Kh = Math.Round((double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) +
                        double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""))) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    Pish_Factor._Tkh_A_P_Kh_Az =
                        double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) +
                        double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                    Pish_Factor._JM_P_Kh = Math.Round(double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) *
                        double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    Pish_Factor._JM_P_Kh_Az = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));

                    Pish_Factor._JAv_P_Kh = Math.Round(double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) *
                        double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    Pish_Factor._JAv_P_Kh_Az = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));

                    Pish_Factor._J_Hz_P_Kh = Math.Round(double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    Pish_Factor._J_Hz_P_Kh_Az = double.Parse(THazine_Factor.Text.Trim().Replace(",", ""));

                    Pish_Factor._J_P_Kh = Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    Pish_Factor._J_P_Kh_Az = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));


                    Pish_Factor._MAm = double.Parse(txtMAm_Megdar.Text.Trim().Replace(",", ""));
                }
                else
                {
                    Pish_Factor._Tkh_N_P_Kh = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    Pish_Factor._Tkh_K_P_Kh = 0;
                    Pish_Factor._Tkh_A_P_Kh = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) +
                        double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    Pish_Factor._JM_P_Kh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    Pish_Factor._JAv_P_Kh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                    Pish_Factor._J_Hz_P_Kh = double.Parse(THazine_Factor.Text.Trim().Replace(",", ""));
                    Pish_Factor._J_P_Kh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                    Pish_Factor._MAm = 0;
                }

                Pish_Factor._Type_tbl_F = "tbl_P_Kh";
                if (rdoKharid_Dakheli.Checked)
                    Pish_Factor._Type_Kharid = "Kharid_Dakheli";
                else if (rdoKharid_Varedaty.Checked)
                    Pish_Factor._Type_Kharid = "Kharid_Varedaty";
                Pish_Factor._N_P_Kh = long.Parse(cmbNumber_Factor.Text.Trim());
                Pish_Factor._ID_tbl_TarafHesab = long.Parse(tID_tbl_TarafHesab.Text.Trim());
                Pish_Factor._Typ_Haz = 0;
                Pish_Factor._J_Tedad_Asl_P_Kh = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                Pish_Factor._J_Tedad_Fare_P_Kh = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                Pish_Factor._Dsc_P_Kh = txtDesc_Factor.Text.Trim();
                Pish_Factor._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                Pish_Factor._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                Pish_Factor._Sh_F_Taraf = txtShomare_Factor_TarafHesab.Text.Trim();
                Pish_Factor._Dte_Sar_P_Kh = "";
                Pish_Factor._Dte_P_Kh = TDate_Factor.Text;
                // TDate_Create must hold date and time separated by '_'. Without the separator,
                // index 1 is missing and the exception rolls the conversion back.
                string[] new_Date_Sysytem_1 = TDate_Create.Text.Split('_');
                Pish_Factor._Dte_C_P_Kh = new_Date_Sysytem_1[0];
                Pish_Factor._Tme_C_P_Kh = new_Date_Sysytem_1[1];
                Pish_Factor._Controled_P_Kh = chkFactor_Controled.Checked;
                Pish_Factor._Haz_Shekan = false;
                Pish_Factor._ID_tbl_P_Kh = ID_tbl_P_Kh1;
                Pish_Factor._ID_tbl_Users_Up = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (ID_tbl_P_Kh1 == 0)
                {
                    // A new pro-forma, not converted nor printed; its id is read back by number and year.
                    Pish_Factor._ID_tbl_F_Kh = 0;
                    Pish_Factor._N_F_Kh = 0;
                    Pish_Factor._C_To_F_Kh_P = "تبدیل نشده";
                    Pish_Factor._IS_PR = "چاپ نشده";
                    Pish_Factor._ID_tbl_Users = Pish_Factor._ID_tbl_Users_Up;
                    Pish_Factor._ID_tbl_Users_Up = 0;
                    if (!Pish_Factor.Insert_Taransaction()) throw new Exception();
                    ID_tbl_P_Kh1 = long.Parse(Pish_Factor.select_Taransaction("select ID_tbl_P_Kh from tbl_P_Kh where N_P_Kh=" + Pish_Factor._N_P_Kh + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly).Rows[0]["ID_tbl_P_Kh"].ToString());
                }
                else if (!Pish_Factor.Update_Taransaction()) throw new Exception();

                Aglam_Factor_class._ID_tbl_F = ID_tbl_P_Kh1;
                Aglam_Factor_class._Type_tbl_F = "tbl_P_Kh";
                if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception();
                for (int sp = 0; sp < DG.Rows.Count; sp++)
                {
                    Aglam_Factor_class.Set_Arz_Fields();
                    if (chkArz.Checked)
                    {
                        // Line prices in currency mode are multiplied by the rate but not rounded.
                        // In local mode only the discount, tax, duty and net amounts are rounded.
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG["Fi_Bed_Haz", sp].Value.ToString().Trim().Replace(",", "")) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Bed_Haz_Az = double.Parse(DG["Fi_Bed_Haz", sp].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG["Fi_Ba_Takh", sp].Value.ToString().Trim().Replace(",", "")) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Takh_Az = double.Parse(DG["Fi_Ba_Takh", sp].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG["Fi_Ba_Haz", sp].Value.ToString().Trim().Replace(",", "")) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Haz_Az = double.Parse(DG["Fi_Ba_Haz", sp].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._M_T_Radf_K = double.Parse(DG["Takhfif_Radif_Megdar_Kala", sp].Value.ToString().Trim().Replace(",", "")) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K_Az = double.Parse(DG["Takhfif_Radif_Megdar_Kala", sp].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._M_T_Radf_K2 = 0;
                        Aglam_Factor_class._M_T_Radf_K_Az2 = 0;

                        // These tax and duty cells are parsed without removing commas, so they
                        // must not contain thousands separators.
                        Aglam_Factor_class._MA_Radf_K = double.Parse(DG["MA_Radf_K", sp].Value.ToString().Trim()) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._MA_Radf_K_Az = double.Parse(DG["MA_Radf_K", sp].Value.ToString().Trim());

                        Aglam_Factor_class._AV_Radf_K = double.Parse(DG["AV_Radf_K", sp].Value.ToString().Trim()) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._AV_Radf_K_Az = double.Parse(DG["AV_Radf_K", sp].Value.ToString().Trim());

                        Aglam_Factor_class._M_AV_Radf_K = double.Parse(DG["M_AV_Radf_K", sp].Value.ToString().Trim()) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_AV_Radf_K_Az = double.Parse(DG["M_AV_Radf_K", sp].Value.ToString().Trim());

                        Aglam_Factor_class._M_KHLS = double.Parse(DG["Mablagh_Khales_Radif", sp].Value.ToString().Trim().Replace(",", "")) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_KHLS_Az = double.Parse(DG["Mablagh_Khales_Radif", sp].Value.ToString().Trim().Replace(",", ""));
                    }
                    else
                    {
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG["Fi_Bed_Haz", sp].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG["Fi_Ba_Takh", sp].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG["Fi_Ba_Haz", sp].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(DG["Takhfif_Radif_Megdar_Kala", sp].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._M_T_Radf_K2 = 0;
                        Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DG["MA_Radf_K", sp].Value.ToString().Trim()));
                        Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DG["AV_Radf_K", sp].Value.ToString().Trim()));
                        Aglam_Factor_class._M_AV_Radf_K = Math.Round(double.Parse(DG["M_AV_Radf_K", sp].Value.ToString().Trim()));
                        Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DG["Mablagh_Khales_Radif", sp].Value.ToString().Trim().Replace(",", "")));
                    }

                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", sp].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DG["ID_tbl_Anbar", sp].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG["ID_tblVahede_Kala", sp].Value.ToString().Trim());
                    // The quantity comes from Tedad_Radif_Str and not from the grid, so that list
                    // must have an entry for every grid row, in the same order.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[sp];
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DG["Takhfif_Radif_Darsad_Kala", sp].Value.ToString().Trim());
                    Aglam_Factor_class._D_T_Radf_K2 = 0;
                    Aglam_Factor_class._V_Asl = double.Parse(DG["V_Asl", sp].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DG["V_Fare", sp].Value.ToString().Trim());
                    Aglam_Factor_class._Tedad_Sadere = 0;
                    Aglam_Factor_class._Fi_Sadere = 0;
                    Aglam_Factor_class._Mablagh_Sadere = 0;

                    // Both balance lookups run inside the open transaction. Lines already inserted
                    // for this invoice can therefore affect the balance read for a later line of
                    // the same item.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly,
                        long.Parse(DG["ID_tbl_Kala", sp].Value.ToString().Trim()), 0, "", "frmPish_Factor_Kharid");

                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly,
                        long.Parse(DG["ID_tbl_Kala", sp].Value.ToString().Trim()), 0, "",
                        "frmPish_Factor_Kharid");

                    // The cost basis is the unit price after costs. In currency mode it is
                    // converted with the rate, so the running average is always kept in the local
                    // amount.
                    if (chkArz.Checked)
                    {
                        Mablagh = double.Parse(DG["Fi_Ba_Haz", sp].Value.ToString().Trim().Replace(",", "")) *
                            Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    }

                    else
                    {
                        Mablagh = double.Parse(DG["Fi_Ba_Haz", sp].Value.ToString().Trim().Replace(",", ""));
                    }

                    // With no earlier balance row and no opening-balance row for the item, this
                    // line alone sets quantity, unit cost and value.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[sp];
                        Aglam_Factor_class._Mnd_Fi = Mablagh;
                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(Tedad_Radif_Str[sp] * Mablagh);
                    }
                    else
                    {
                        if (dtSearch.Rows.Count > 0)
                        {
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) +
                                Tedad_Radif_Str[sp];
                            // When the carried quantity is zero or negative, the average is not
                            // blended. The balance restarts from this line's quantity and price,
                            // which also avoids dividing by a zero or negative total.
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) > 0)
                            {
                                // Running weighted average cost. For example, a stock of 10 units
                                // worth 1,000 plus 5 units bought at 130 gives (1,000 + 5 × 130) /
                                // (10 + 5) = 110 per unit.
                                Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) +
                                    Tedad_Radif_Str[sp] *
                                    Mablagh) /
                                    (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Str[sp]);
                            }
                            else
                            {
                                Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[sp];
                                Aglam_Factor_class._Mnd_Fi = Mablagh;
                            }

                            // The carried value is added only when it is positive. Otherwise the
                            // value restarts at this line's quantity times its price, rounded.
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) > 0)
                            {
                                Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) +
                                    Tedad_Radif_Str[sp] * Mablagh);
                            }
                            else Aglam_Factor_class._Mnd_Mablagh = Math.Round(Tedad_Radif_Str[sp] * Mablagh);
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[sp];
                            Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) +
                                Tedad_Radif_Str[sp] * Mablagh) /
                                (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[sp]);
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) +
                                Tedad_Radif_Str[sp] *
                                Mablagh);
                        }
                    }

                    Aglam_Factor_class._ID_tbl_F = ID_tbl_P_Kh1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_P_Kh";
                    if (!Aglam_Factor_class.Insert_Taransaction()) throw new Exception();
                }

                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                Save_Final_Factor = "Is_Saved";
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                Save_Final_Factor = "Not_Saved";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
            finally
            {
                DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Every line must name an item and a positive quantity before the pro-forma is written.
        /// </summary>
        private bool Check_Pish_Factor_Lines()
        {
            if (DG.Rows.Count == 0)
            {
                MsgBox.ShowMessage(0, ".هیچ کالایی انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
            for (int r = 0; r < DG.Rows.Count; r++)
                if (DG["ID_tbl_Kala", r].Value == null || DG["ID_tbl_Kala", r].Value.ToString().Trim() == "" || DG["ID_tbl_Kala", r].Value.ToString().Trim() == "0" || Tedad_Radif_Str == null || r >= Tedad_Radif_Str.Length || Tedad_Radif_Str[r] <= 0)
                {
                    MsgBox.ShowMessage(0, ".کالا یا تعداد در ردیف " + (r + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
            return true;
        }
    }
}
