/*
 * Recomputes every DG row after a cell edit. It turns warehouse and unit names into IDs, converts
 * main and sub-unit quantities into one row quantity, and applies the row discount, which can be
 * entered as an amount or as a percentage. It then adds per-row tax and duties, writes the invoice
 * tax and duty totals, and calls Calculate_Factor and Mohasebe_Darsad_Forosh_Bazaryab.
 * Old_Takhfif_Radif_Megdar_Kala and Old_Takhfif_Radif_Darsad_Kala keep each row's last discount
 * amount and percentage between edits, and the next edit compares against them to tell which of
 * the two the user changed. Tedad_Radif_Str holds each row's computed quantity, and
 * Save_Factor_And_Sanad_Function reads it again when it writes the rows. A cell click loads the
 * current row into the side boxes, enables or disables the tax and duty boxes, deletes the row
 * when the delete column is selected, or shows the item's details.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh : Form
    {
        /// <summary>
        /// Every edit rebuilds all rows, not only the edited cell, so e is never read. Any
        /// exception is caught at the end, which clears the discount cells of the row being
        /// processed and recalculates the totals.
        /// </summary>
        private void DG_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any edit marks the invoice as unsaved until Save_Factor_And_Sanad_Function sets
            // Is_Saved again.
            Save_Final_Factor = "Not_Saved";
            LState.Text = "";
            // Mablagh is a field of the form, not a local. It is reset here and later holds a
            // per-unit discount, then each row's duty amount in the second loop.
            Mablagh = 0;
            double Mablagh2 = 0;
            double Mablagh5 = 0;
            // i lives outside both loops so the catch block can tell which row was being handled
            // when the exception was thrown.
            int i = 0;
            TMablagh_Maliyat.Text = "0";
            TMablagh_Avarez.Text = "0";
            txtTakhfif_Radif_Darsad_Kala.Text = "0";
            txtTakhfif_Radif_Megdar_Kala.Text = "0";
            txtPorsant_Bzy.Text = "0";

            try
            {
                // Array.Resize keeps the values at existing indexes and gives added rows 0, so a
                // row's remembered discount survives from one edit to the next.
                Array.Resize(ref Old_Takhfif_Radif_Megdar_Kala, DG.Rows.Count);
                Array.Resize(ref Old_Takhfif_Radif_Darsad_Kala, DG.Rows.Count);
                Array.Resize(ref Tedad_Radif_Str, DG.Rows.Count);
                double nullp = 0;
                // Unlike the discount arrays, quantities are zeroed on every edit and rebuilt from
                // the cells. A row with an empty unit name therefore keeps quantity 0 and gets a
                // row total of 0.
                Tedad_Radif_Str = Enumerable.Repeat(nullp, Tedad_Radif_Str.Length).ToArray();

                for (i = 0; i < DG.Rows.Count; i++)
                {
                    // A null warehouse name or the text "0" skips the lookup and leaves
                    // ID_tbl_Anbar as it was.
                    if (DG["Name_Anbar", i].Value != null && DG["Name_Anbar", i].Value.ToString() != "0")
                    {
                        dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + DG["Name_Anbar", i].Value.ToString().Replace("'", "''") + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // An unknown warehouse stops the whole recalculation, so later rows
                            // and the invoice totals are not refreshed.
                            return;
                        }
                        DG["ID_tbl_Anbar", i].Value = dtSearch.Rows[0][0].ToString();
                    }

                    if (DG["V_Asl", i].Value == null || DG["V_Asl", i].Value.ToString().Trim() == string.Empty)
                        DG["V_Asl", i].Value = "0";

                    // The unit name decides how V_Asl and V_Fare become the row quantity. Without
                    // a unit name, Tedad_Radif_Str[i] stays 0.
                    if (DG["Vahede_Name", i].Value != null && DG["Vahede_Name", i].Value.ToString() != "")
                    {
                        dtSearch = anbar_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + DG["Vahede_Name", i].Value.ToString().Replace("'", "''") + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // An unknown unit zeroes the quantities and locks V_Fare. continue
                            // then skips prices, discounts and totals for this row only.
                            DG["V_Asl", i].Value = "0";
                            DG["V_Fare", i].Value = "0";
                            DG["V_Fare", i].ReadOnly = true;
                            continue;
                        }
                        DG["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0][0].ToString();
                        // This reads the item's conversion factors. Rows[0] is read next without a
                        // count check, so an item with no row in tbl_Zarayeb throws into the
                        // catch.
                        dtSearch = kala_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                        // When the chosen unit is the item's main unit, the quantity is V_Asl
                        // alone, and the sub-unit quantity is forced to 0 and locked.
                        if (dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString() == DG["ID_tblVahede_Kala", i].Value.ToString())
                        {
                            DG["Tedad", i].Value = DG["V_Asl", i].Value.ToString().Trim();
                            Tedad_Radif_Str[i] = double.Parse(DG["V_Asl", i].Value.ToString().Trim());
                            DG["V_Fare", i].Value = "0";
                            DG["V_Fare", i].ReadOnly = true;
                            DG["Tedad1", i].Value = "0";
                            // Tedad1 is the quantity in sub-units, taken from the first factor row
                            // with a non-zero sub-unit. For example, V_Asl 3 with Zarib 12 gives
                            // Tedad1 36.
                            dtSearch = kala_class.select("select top(1) ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tblVahede_Farei!=0 AND ID_tbl_Kala="
                                + long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                DG["Tedad1", i].Value = double.Parse(DG["V_Asl", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Zarib"].ToString()) +
                                    double.Parse(DG["V_Fare", i].Value.ToString().Trim());
                            }
                        }
                        else
                        {
                            DG["V_Fare", i].ReadOnly = false;
                            // For a sub-unit, the factor row whose sub-unit matches is used. For
                            // example, V_Asl 2, V_Fare 6 and Zarib 12 give Tedad 6/12 + 2 = 2.5
                            // and Tedad1 2 × 12 + 6 = 30.
                            for (int j = 0; j < dtSearch.Rows.Count; j++)
                            {
                                if (dtSearch.Rows[j]["ID_tblVahede_Farei"].ToString() == DG["ID_tblVahede_Kala", i].Value.ToString())
                                {
                                    DG["Tedad", i].Value = (double.Parse(DG["V_Fare", i].Value.ToString().Trim()) / double.Parse(dtSearch.Rows[j]["Zarib"].ToString()) + 
                                        double.Parse(DG["V_Asl", i].Value.ToString().Trim()));
                                    // Quantity text longer than 7 characters is cut before
                                    // Tedad_Radif_Str reads it back, so a long fraction loses its
                                    // later digits in every amount computed from it.
                                    if (DG["Tedad", i].Value.ToString().Trim().Length > 7)
                                        DG["Tedad", i].Value = DG["Tedad", i].Value.ToString().Trim().Substring(0, 7);
                                    DG["Tedad1", i].Value = double.Parse(DG["V_Asl", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[j]["Zarib"].ToString()) + 
                                        double.Parse(DG["V_Fare", i].Value.ToString().Trim());
                                    Tedad_Radif_Str[i] = double.Parse(DG["Tedad", i].Value.ToString().Trim());
                                }
                            }
                        }
                    }

                    // Blank prices become "0" so the parses that follow do not throw.
                    if (DG["Fi_Bed_Haz", i].Value == null || DG["Fi_Bed_Haz", i].Value.ToString().Trim() == string.Empty)
                        DG["Fi_Bed_Haz", i].Value = "0";
                    if (DG["Fi_Ba_Haz", i].Value == null || DG["Fi_Ba_Haz", i].Value.ToString().Trim() == string.Empty)
                        DG["Fi_Ba_Haz", i].Value = "0";

                    // Without chkArz, the base price loses its commas and is rounded to a whole
                    // number. With chkArz, it keeps its fraction.
                    if (!chkArz.Checked)
                    {
                        DG["Fi_Bed_Haz", i].Value = Math.Round(double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        DG["Fi_Ba_Takh", i].Value = DG["Fi_Bed_Haz", i].Value.ToString();
                    }
                    // Before any discount, the discounted and final unit prices both equal the
                    // base price. The discount code further down lowers them.
                    DG["Fi_Ba_Takh", i].Value = DG["Fi_Bed_Haz", i].Value.ToString();
                    DG["Fi_Ba_Haz", i].Value = DG["Fi_Bed_Haz", i].Value.ToString();

                    // The row total is quantity times unit price, floored. For example, 3 ×
                    // 1,250.5 = 3,751.5 gives 3751.
                    DG["Mablagh_Kol_Radif", i].Value = Math.Floor(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""))).ToString();
                    // Rows whose jj cell is true take the else branch, where discounts are
                    // cleared. All other rows go through the discount logic.
                    if (DG["jj", i].Value == null || DG["jj", i].Value.ToString() == "" || !Convert.ToBoolean(DG["jj", i].Value.ToString()))
                    {
                        // A null discount cell means no discount yet. Both become 0, and the
                        // after-discount total equals the row total.
                        if (DG["Takhfif_Radif_Megdar_Kala", i].Value == null || DG["Takhfif_Radif_Darsad_Kala", i].Value == null)
                        {
                            DG["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                            DG["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                            DG["Mablagh_PasAz_Takhfif_Radif", i].Value = DG["Mablagh_Kol_Radif", i].Value.ToString();
                        }
                        else
                        {
                            double Mablagh3 = double.Parse(DG["Mablagh_Kol_Radif", i].Value.ToString());
                            double Mablagh4 = double.Parse(DG["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", ""));
                            double Mablagh6 = double.Parse(DG["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                            // Zero or negative discounts are written as 0 here, but the
                            // comparisons below still run with the parsed Mablagh4 and Mablagh6.
                            if (Mablagh4 <= 0 && Mablagh6 <= 0)
                            {
                                DG["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                                DG["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                                DG["Mablagh_PasAz_Takhfif_Radif", i].Value = Mablagh3.ToString();
                            }
                            // A changed amount means the user typed an amount, so the percentage
                            // is derived from it. For example, 500 off a row total of 4,000 gives
                            // 12.5.
                            if (Mablagh4 != Old_Takhfif_Radif_Megdar_Kala[i])
                            {
                                DG["Mablagh_PasAz_Takhfif_Radif", i].Value = (Mablagh3 - Mablagh4).ToString();
                                double Save_Mablagh2 = Mablagh4 * 100 / Mablagh3;
                                if (Save_Mablagh2 >= 0)
                                {
                                    // The percentage text is cut at '/': the whole part stays and
                                    // at most two digits follow it. For example, 12/3456 becomes
                                    // 12/34, and 12/5 stays 12/5. The result is also copied to
                                    // txtTakhfif_Radif_Darsad_Kala.
                                    string[] strTemp = Save_Mablagh2.ToString().Split('/');
                                    DG["Takhfif_Radif_Darsad_Kala", i].Value = strTemp[0];
                                    if (strTemp.Length > 1)
                                    {
                                        if (strTemp[1].Length >= 2)
                                        {
                                            DG["Takhfif_Radif_Darsad_Kala", i].Value += "/" + strTemp[1].Substring(0, 2);
                                        }
                                        else
                                        {
                                            DG["Takhfif_Radif_Darsad_Kala", i].Value += "/" + strTemp[1];
                                        }
                                    }
                                    txtTakhfif_Radif_Darsad_Kala.Text = DG["Takhfif_Radif_Darsad_Kala", i].Value.ToString();
                                }
                            }
                            else if (Mablagh6 != Old_Takhfif_Radif_Darsad_Kala[i])
                            {
                                // Otherwise, a changed percentage means the user typed a
                                // percentage, and the amount is derived. For example, 10 on 4,000
                                // gives 400 off and leaves 3,600.
                                double Mboob = Mablagh6 * Mablagh3 / 100;
                                DG["Takhfif_Radif_Megdar_Kala", i].Value = Mboob.ToString();
                                DG["Mablagh_PasAz_Takhfif_Radif", i].Value = (Mablagh3 - Mboob).ToString();
                            }
                            else
                            {
                                // When neither value changed, the amount is kept and the
                                // percentage is recomputed from the current row total. This covers
                                // edits to quantity or price.
                                DG["Mablagh_PasAz_Takhfif_Radif", i].Value = (Mablagh3 - Mablagh4).ToString();
                                double BM = 0;
                                // A zero amount gives 0 percent without dividing by the row total.
                                if (Mablagh4 == 0)
                                    BM = 0;
                                else
                                    BM = Mablagh4 * 100 / Mablagh3;
                                if (BM >= 0)
                                {
                                    // This uses the same two-digit trimming of the percentage text
                                    // as the amount branch.
                                    string[] arrM = BM.ToString().Split('/');
                                    DG["Takhfif_Radif_Darsad_Kala", i].Value = arrM[0];
                                    if (arrM.Length > 1)
                                    {
                                        if (arrM[1].Length >= 2)
                                        {
                                            DG["Takhfif_Radif_Darsad_Kala", i].Value += "/" + arrM[1].Substring(0, 2);
                                        }
                                        else
                                        {
                                            DG["Takhfif_Radif_Darsad_Kala", i].Value += "/" + arrM[1];
                                        }
                                    }
                                    txtTakhfif_Radif_Darsad_Kala.Text = DG["Takhfif_Radif_Darsad_Kala", i].Value.ToString();
                                }
                            }
                            // The values now in the cells become the baseline for the next edit's
                            // change check. This must run after every branch above has written
                            // them.
                            Old_Takhfif_Radif_Megdar_Kala[i] = double.Parse(DG["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", ""));
                            Old_Takhfif_Radif_Darsad_Kala[i] = double.Parse(DG["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());

                            // With a positive quantity, the discount is spread per unit. For
                            // example, 600 off 4 units at 1,000 gives 150 per unit, Fi_Ba_Takh
                            // 850, and a row total of floor(4,000 − 600) = 3,400.
                            if (Tedad_Radif_Str[i] > 0)
                            {
                                Mablagh = Old_Takhfif_Radif_Megdar_Kala[i] / Tedad_Radif_Str[i];
                                DG["Fi_Ba_Takh", i].Value = (double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")) - Mablagh).ToString();
                                DG["Fi_Ba_Haz", i].Value = DG["Fi_Ba_Takh", i].Value.ToString();
                                DG["Mablagh_Kol_Radif", i].Value = 
                                    Math.Floor(double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[i] -
                                    Old_Takhfif_Radif_Megdar_Kala[i]).ToString();
                                // The row total now includes the discount, so the after-discount
                                // columns copy it. With quantity 0 this block is skipped, and
                                // M_P_AZ_TK_Haz keeps its earlier value.
                                DG["Mablagh_PasAz_Takhfif_Radif", i].Value = DG["Mablagh_Kol_Radif", i].Value.ToString();
                                DG["M_P_AZ_TK_Haz", i].Value = DG["Mablagh_Kol_Radif", i].Value.ToString();
                            }

                        }
                    }
                    else
                    {
                        // jj rows carry no discount, so every total column repeats the
                        // undiscounted row total.
                        DG["Fi_Ba_Haz", i].Value = DG["Fi_Bed_Haz", i].Value.ToString();
                        DG["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                        DG["Mablagh_PasAz_Takhfif_Radif", i].Value = DG["Mablagh_Kol_Radif", i].Value.ToString();
                        DG["M_P_AZ_TK_Haz", i].Value = DG["Mablagh_Kol_Radif", i].Value.ToString();
                        DG["M_P_AZ_TK_Haz", i].Value = DG["Mablagh_Kol_Radif", i].Value.ToString();
                        DG["Mablagh_Khales_Radif", i].Value = DG["Mablagh_Kol_Radif", i].Value.ToString();
                    }
                }

                //------------------------------- Mohasebat Maliyat
                double Maliyat_DarAmad = 0;
                i = 0;
                
                #region Radif Khales
                // This second pass adds tax and duties only after every row's discounted amount is
                // final.
                for (i = 0; i < DG.Rows.Count; i++)
                {
                    if (DG["jj", i].Value == null || DG["jj", i].Value.ToString() == "" || !Convert.ToBoolean(DG["jj", i].Value.ToString()))
                    {
                        {
                            Maliyat_DarAmad = 0;
                            Mablagh = 0;
                            // When MO_Az_FO_Kala is true, Maliyat_DarAmad and Mablagh stay 0, so
                            // the row adds nothing to either invoice total.
                            if (!Convert.ToBoolean(DG["MO_Az_FO_Kala", i].Value))
                            {
                                // Tax is MA_Radf_K percent of the after-discount amount, and duty
                                // is AV_Radf_K percent of the same amount. For example, 9 percent
                                // of 3,400 is 306.
                                Maliyat_DarAmad = double.Parse(DG["MA_Radf_K", i].Value.ToString().Trim()) * double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", i].Value.ToString().Replace(",", "").Trim()) / 100;
                                // The running totals are floored after each row, so fractions drop
                                // row by row. For example, 306.6 and then 102.7 give 306 and then
                                // 408.
                                Mablagh2 = Math.Floor(Mablagh2 + Maliyat_DarAmad);
                                Mablagh = double.Parse(DG["AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", i].Value.ToString().Replace(",", "").Trim()) / 100;
                                Mablagh5 = Math.Floor(Mablagh5 + Mablagh);
                            }
                            // The net row amount adds the unfloored tax and duty to M_P_AZ_TK_Haz
                            // and floors the sum.
                            DG["Mablagh_Khales_Radif", i].Value = Math.Floor(double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Replace(",", "").Trim()) + Maliyat_DarAmad + Mablagh).ToString();
                            DG["M_AV_Radf_K", i].Value = Math.Floor(Maliyat_DarAmad + Mablagh).ToString();
                        }
                    }
                    else
                    {
                        // jj rows have their tax and duty percentages zeroed in the cells, so a
                        // later click shows 0 for them.
                        DG["MA_Radf_K", i].Value = "0";
                        DG["AV_Radf_K", i].Value = "0";
                        DG["M_AV_Radf_K", i].Value = "0";
                    }
                }
                #endregion

                // Tax from dthazine and dtBarname is added to the invoice tax total only. The duty
                // total gets no such addition.
                if (dthazine.Rows.Count > 0)
                    Mablagh2 = Mablagh2 + double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                if (dtBarname.Rows.Count > 0)
                    Mablagh2 = Mablagh2 + double.Parse(dtBarname.Rows[0]["Mbg_Maliyat_DarAmad_Barname"].ToString());
                // Without chkArz, both totals are floored once more, which drops any fraction
                // brought in from dthazine or dtBarname.
                if (chkArz.Checked)
                {
                    TMablagh_Maliyat.Text = Mablagh2.ToString();
                    TMablagh_Avarez.Text = Mablagh5.ToString();
                }
                else
                {
                    TMablagh_Maliyat.Text = Math.Floor(Mablagh2).ToString();
                    TMablagh_Avarez.Text = Math.Floor(Mablagh5).ToString();
                }
                // Calculate_Factor runs after the tax and duty boxes are written, and the marketer
                // percentage is calculated after it.
                Calculate_Factor();

                #region Mohasebat Bazaryab
                Mohasebe_Darsad_Forosh_Bazaryab();
                #endregion
            }
            catch (Exception ex)
            {
                // After the second loop completes, i equals DG.Rows.Count, so this bounds check
                // keeps the reset from indexing past the last row.
                if (i >= 0 && i < DG.Rows.Count)
                {
                    DG["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                    DG["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                }
                // Totals are recalculated even on failure, so the boxes match the cells as they
                // now stand.
                Calculate_Factor();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Loads the current row into the side boxes. It reads DG.CurrentRow, not e.RowIndex.
        /// </summary>
        private void DG_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!(DG.Rows.Count > 0)) return;
            try
            {
                txtTakhfif_Radif_Darsad_Kala.Text = "0";
                txtTakhfif_Radif_Megdar_Kala.Text = "0";

                if (DG.Rows.Count > 0)
                {
                    // A selected ClmDel cell deletes the row through DG_Dell_Rows, and nothing
                    // else is loaded.
                    if (DG["ClmDel", DG.CurrentRow.Index].Selected)
                    {
                        DG_Dell_Rows(DG.CurrentCell.RowIndex);
                    }
                    else
                    {
                        txtMaliyat.Text = DG["MA_Radf_K", DG.CurrentRow.Index].Value.ToString();
                        txtAvarez.Text = DG["AV_Radf_K", DG.CurrentRow.Index].Value.ToString();
                        // The tax and duty boxes are disabled when MO_Az_FO_Kala is true, the same
                        // flag that skips tax in DG_CellEndEdit, or when the row has item ID "0".
                        if (Convert.ToBoolean(DG["MO_Az_FO_Kala", DG.CurrentRow.Index].Value.ToString()) ||
                            DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString() == "0")
                        {
                            txtMaliyat.Enabled = false;
                            txtAvarez.Enabled = false;
                        }
                        else
                        {
                            txtMaliyat.Enabled = true;
                            txtAvarez.Enabled = true;
                        }

                        txtTakhfif_Radif_Darsad_Kala.Text = DG["Takhfif_Radif_Darsad_Kala", DG.CurrentRow.Index].Value.ToString();
                        // Commas are removed from the discount amount so the box holds a plain
                        // number.
                        txtTakhfif_Radif_Megdar_Kala.Text = DG["Takhfif_Radif_Megdar_Kala", DG.CurrentRow.Index].Value.ToString().Replace(",", "");

                        //--- Estelam Etelaat Kala
                        if (DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() == "" || 
                            DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() == "0")
                        {
                            T1.Text = "";
                            T2.Text = "";
                            T3.Text = "";
                            T4.Text = "";
                            T5.Text = "";
                            T6.Text = "";
                            T7.Text = "";
                            return;
                        }
                        // The item ID must parse as long. Any exception, including a null cell
                        // value, is shown by the catch below.
                        Show_Seleted_Rows_Information(long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim()));
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
    }
}
