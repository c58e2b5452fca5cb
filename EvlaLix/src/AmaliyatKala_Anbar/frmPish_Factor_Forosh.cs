/*
 * Recomputes every row of the invoice grid DG. It resolves warehouse and unit names to IDs, turns
 * main- and sub-unit amounts into a row quantity, applies two chained per-row discounts,
 * optionally spreads an invoice-level cost over the rows, and then adds per-row tax and levy. Row
 * quantities live in Tedad_Radif_Str. The Old_Takhfif_* arrays keep each row's last accepted
 * discount amount and percent between calls, so the next pass can tell which of the two fields
 * changed. Tax and levy totals go to TMablagh_Maliyat and TMablagh_Avarez, then Calculate_Factor
 * and Mohasebe_Darsad_Forosh_Bazaryab run in that order.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using CrystalDecisions.Shared;
using FarsiMessageBox;
namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Factor_Forosh : Form
    {
        #region DGs Events
        /// <summary>
        /// Works as one pass over all rows rather than only the edited one, so e is never read.
        /// Each step below reads cells written by earlier steps, so their order matters. It returns
        /// early, without calling Calculate_Factor, if a row names a warehouse that is not found.
        /// </summary>
        private void DG_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Marks the invoice as changed and clears the status label before anything is
            // recomputed.
            Save_Final_Factor = "Not_Saved";
            LState.Text = "";
            Mablagh = 0;
            double mpjt = 0, amvj = 0;
            int Rcount = 0;
            // The tax and levy totals are reset before any row is processed; in this method they
            // are written again only after all loops finish.
            TMablagh_Maliyat.Text = "0";
            TMablagh_Avarez.Text = "0";

            // Only the two percentage boxes are written again in this method, for rows whose
            // percent is recomputed from an amount, so after a full pass they show the last such
            // row.
            txtTakhfif_Radif_Darsad_Kala.Text = "0";
            txtTakhfif_Radif_Megdar_Kala.Text = "0";
            txtTakhfif_Radif_Darsad_Kala2.Text = "0";
            txtTakhfif_Radif_Megdar_Kala2.Text = "0";
            txtPorsant_Bzy.Text = "0";

            try
            {
                // Array.Resize keeps existing entries and adds zeros for new rows, so remembered
                // discounts stay tied to their index, not to the row's content; if rows were
                // removed, the arrays are cut to the new count.
                Array.Resize<double>(ref Old_Takhfif_Radif_Megdar_Kala, DG.Rows.Count);
                Array.Resize<double>(ref Old_Takhfif_Radif_Darsad_Kala, DG.Rows.Count);
                Array.Resize<double>(ref Old_Takhfif_Radif_Megdar_Kala2, DG.Rows.Count);
                Array.Resize<double>(ref Old_Takhfif_Radif_Darsad_Kala2, DG.Rows.Count);
                // Unlike the discount arrays, the quantity array is cleared on every pass: a
                // skipped row or a row with no unit keeps quantity 0, which keeps it out of cost
                // sharing and out of the per-unit price rewrite.
                Array.Resize<double>(ref Tedad_Radif_Str, DG.Rows.Count);
                double a = 0;
                Tedad_Radif_Str = Enumerable.Repeat(a, Tedad_Radif_Str.Length).ToArray();
                // Rcount is declared outside the loops so the catch block can tell which row was
                // being processed when something threw; every later loop reuses it.
                for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                {
                    //Anbar
                    if (DG["Name_Anbar", Rcount].Value != null && DG["Name_Anbar", Rcount].Value.ToString() != "0")
                    {
                        // Quote characters are doubled before the name goes into the query. An
                        // empty cell or a value of "0" skips the lookup and leaves ID_tbl_Anbar as
                        // it was.
                        dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + DG["Name_Anbar", Rcount].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                            DG["ID_tbl_Anbar", Rcount].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                        else
                        {
                            // An unknown warehouse shows a warning with the 1-based row number and
                            // leaves the whole handler, so later rows are not recomputed and
                            // Calculate_Factor is not called.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (Rcount + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    //Asl Radif
                    if (DG["V_Asl", Rcount].Value == null || DG["V_Asl", Rcount].Value.ToString().Trim() == string.Empty)
                        DG["V_Asl", Rcount].Value = "0";

                    //Fare Radif
                    if (DG["Vahede_Name", Rcount].Value != null && DG["Vahede_Name", Rcount].Value.ToString() != "")
                    {
                        // The unit cell holds a display name; its ID is looked up here and then
                        // compared with the item's main and sub-unit IDs in tbl_Zarayeb.
                        dtSearch = anbar_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + DG["Vahede_Name", Rcount].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count == 0)
                        {
                            // For an unknown unit, the row's amounts are zeroed and the sub-unit
                            // cell is locked, then the row is skipped entirely: its quantity stays
                            // 0 and none of its prices, discounts or remembered values change.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش انتخاب شده در ردیف " + (Rcount + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            DG["V_Asl", Rcount].Value = "0";
                            DG["V_Fare", Rcount].Value = "0";
                            DG["V_Fare", Rcount].ReadOnly = true;
                            continue;
                        }
                        DG["ID_tblVahede_Kala", Rcount].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();

                        // Loads every unit-factor row for the item, and row 0's ID_tblVahede_Asli
                        // is taken as the main unit. With no rows, reading row 0 throws and the
                        // catch block takes over.
                        dtSearch = kala_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", Rcount].Value.ToString().Trim()).ToString());
                        // When the main unit is chosen, the quantity is V_Asl itself, and the
                        // sub-unit amount is forced to 0 and locked.
                        if (dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString() == DG["ID_tblVahede_Kala", Rcount].Value.ToString())
                        {
                            DG["Tedad", Rcount].Value = DG["V_Asl", Rcount].Value.ToString().Trim();
                            Tedad_Radif_Str[Rcount] = double.Parse(DG["V_Asl", Rcount].Value.ToString().Trim());
                            DG["V_Fare", Rcount].Value = "0";
                            DG["V_Fare", Rcount].ReadOnly = true;
                            DG["Tedad1", Rcount].Value = "0";

                            // Tedad1 expresses the quantity in the first sub-unit found and stays
                            // 0 if the item has none. For example, V_Asl 3 with Zarib 12 gives
                            // Tedad1 36, since V_Fare was just set to 0.
                            dtSearch = kala_class.select("select top(1) ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tblVahede_Farei!=0 AND ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", Rcount].Value.ToString().Trim()).ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                DG["Tedad1", Rcount].Value = (double.Parse(DG["V_Asl", Rcount].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Zarib"].ToString()) +
                                    double.Parse(DG["V_Fare", Rcount].Value.ToString().Trim()));
                            }
                        }
                        else
                        {
                            // When a sub-unit is chosen, V_Fare becomes editable and the row is
                            // matched against each factor row whose ID_tblVahede_Farei equals the
                            // chosen unit. If none matches, Tedad is left as it was and the
                            // quantity stays 0.
                            DG["V_Fare", Rcount].ReadOnly = false;

                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                if (dtSearch.Rows[i]["ID_tblVahede_Farei"].ToString() == DG["ID_tblVahede_Kala", Rcount].Value.ToString())
                                {
                                    // Quantity in main units is V_Fare / Zarib + V_Asl. For
                                    // example, V_Asl 2, V_Fare 5 and Zarib 12 give 2.41666…, and
                                    // Tedad1 below gives 2 × 12 + 5 = 29 sub-units.
                                    DG["Tedad", Rcount].Value = double.Parse(DG["V_Fare", Rcount].Value.ToString().Trim()) / double.Parse(dtSearch.Rows[i]["Zarib"].ToString()) + double.Parse(DG["V_Asl", Rcount].Value.ToString().Trim());
                                    // Tedad is cut to its first seven characters as text, and the
                                    // quantity array is then parsed from this cut text, so all
                                    // price math uses the shortened value, a prefix such as
                                    // 2.41666.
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
                        // When chkArz is unchecked, the base unit price has its commas removed and
                        // is rounded to a whole number; with chkArz checked, it keeps its
                        // fractional part.
                        DG["Fi_Bed_Haz", Rcount].Value = Math.Round(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")));
                        DG["Fi_Ba_Takh", Rcount].Value = DG["Fi_Bed_Haz", Rcount].Value.ToString();
                    }
                    // Fi_Ba_Takh starts equal to the base price however chkArz is set, and it is
                    // lowered later once discounts are known. Fi_Ba_Haz copies it here only when
                    // chkHaz_Shekan is unchecked; otherwise it is set further down.
                    DG["Fi_Ba_Takh", Rcount].Value = DG["Fi_Bed_Haz", Rcount].Value.ToString();
                    if (chkHaz_Shekan.Checked == false)
                        DG["Fi_Ba_Haz", Rcount].Value = DG["Fi_Ba_Takh", Rcount].Value.ToString();


                    // Gross row amount is quantity times base price, e.g. 3 × 1000 = 3000; both
                    // discount stages start from this value.
                    DG["Mablagh_Kol_Radif", Rcount].Value = (Tedad_Radif_Str[Rcount] * double.Parse(DG["Fi_Ba_Takh", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();
                    // A missing first-stage discount cell, as on a fresh row, resets all four
                    // discount cells and sets the after-discount amount to the gross. The row then
                    // skips both discount stages and the per-unit rewrite, and its remembered
                    // discounts are not updated.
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
                    // Commas are stripped from the amount but not from the percent. Each stage
                    // keeps an amount and a percent in step, and which one drives the result
                    // depends on which differs from the value remembered in the Old_ arrays.
                    double Test_Tkh_R_M = double.Parse(DG["Takhfif_Radif_Megdar_Kala", Rcount].Value.ToString().Trim().Replace(",", ""));
                    double Test_Tkh_R_D = double.Parse(DG["Takhfif_Radif_Darsad_Kala", Rcount].Value.ToString().Trim());

                    // When both values are zero or negative, all discounts are cleared and the
                    // after-discount amount becomes the gross; there is no continue here, so the
                    // row still goes through the comparisons below with the values just parsed.
                    if (Test_Tkh_R_M <= 0 && Test_Tkh_R_D <= 0)
                    {
                        DG["Takhfif_Radif_Megdar_Kala", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala", Rcount].Value = "0";
                        DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = Mablagh.ToString();
                    }
                    // An amount that differs from the remembered one means the amount was edited,
                    // so it is subtracted and the percent is recomputed from it. This check runs
                    // first, so if both fields changed, the amount wins.
                    if (Test_Tkh_R_M != Old_Takhfif_Radif_Megdar_Kala[Rcount])//Moqayese Megdar Tkh Radifeh
                    {
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Test_Tkh_R_M).ToString();
                        // A discount equal to or larger than the gross is rejected: all discounts
                        // on the row are cleared, the row keeps its gross amount, and the second
                        // stage is skipped.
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
                        // Percent = amount × 100 / gross, e.g. 15000 off 200000 gives 7.5.
                        double Tkh_Drsd_D = (Test_Tkh_R_M * 100) / Mablagh;
                        if (Tkh_Drsd_D >= 0)
                        {
                            // The percent text is split on '/', and anything after the first '/'
                            // is kept to at most two characters, so text such as 12/3456 is stored
                            // as 12/34; text without a '/' is stored whole.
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
                        // A changed percent drives the amount. For example, 10% of 123455 is
                        // 12345.5, which is stored rounded as 12346, while the after-discount
                        // amount uses the unrounded 12345.5 until the per-unit rewrite below
                        // rebuilds it from the stored amount.
                        double Drsd_Tkh_D = Test_Tkh_R_D * Mablagh / 100;
                        DG["Takhfif_Radif_Megdar_Kala", Rcount].Value = Math.Round(Drsd_Tkh_D).ToString();
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Drsd_Tkh_D).ToString();
                    }
                    else
                    {
                        // When neither field changed since the last pass, as when another column
                        // was edited, the remembered amount is reapplied to the current gross and
                        // the percent is refreshed from it. A new quantity or price therefore
                        // keeps the amount fixed and moves the percent.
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
                        // A zero amount gives a zero percent without dividing by the gross.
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
                    // Together with the amount stored just above, this records the row's accepted
                    // first-stage discount; the next pass compares against these values to decide
                    // whether the amount or the percent was edited.
                    Old_Takhfif_Radif_Darsad_Kala[Rcount] = double.Parse(DG["Takhfif_Radif_Darsad_Kala", Rcount].Value.ToString().Trim());


                    // When the row has a quantity, prices are rebuilt from the base price, with
                    // the discount spread per unit and floored. For example, with price 1000,
                    // quantity 3 and discount 500, Fi_Ba_Takh = floor(1000 − 166.67) = 833, while
                    // the row amount is floor(3000 − 500) = 2500, taken from the total rather than
                    // 3 × 833.
                    if (Tedad_Radif_Str[Rcount] > 0)
                    {
                        Mablagh = Old_Takhfif_Radif_Megdar_Kala[Rcount] / Tedad_Radif_Str[Rcount];
                        DG["Fi_Ba_Takh", Rcount].Value = Math.Floor(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) - Mablagh).ToString();
                        DG["Fi_Ba_Haz", Rcount].Value = DG["Fi_Ba_Takh", Rcount].Value.ToString();
                        DG["Mablagh_Kol_Radif", Rcount].Value = Math.Floor(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[Rcount] - Old_Takhfif_Radif_Megdar_Kala[Rcount]).ToString();
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value.ToString();

                        // M_P_AZ_TK_Haz starts as the discounted row amount; cost sharing further
                        // down adds its share to this value.
                        DG["M_P_AZ_TK_Haz", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value;
                    }

                    // The second discount stage works the same way on the amount left after the
                    // first, using its own remembered arrays; a missing cell clears it and skips
                    // the rest of the row.
                    if (DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value == null || DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value == null)
                    {
                        DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                        continue;
                    }

                    //Mahasebat
                    Mablagh = double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString());
                    // Mablagh now holds the first stage's result (2500 in the example above), so a
                    // second discount applies to what is left, not to the gross.
                    Test_Tkh_R_M = double.Parse(DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value.ToString().Trim().Replace(",", ""));
                    Test_Tkh_R_D = double.Parse(DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value.ToString().Trim());

                    // Unlike the first stage, clearing both second-stage values skips the rest of
                    // the row, so Old_Takhfif_Radif_Megdar_Kala2 and
                    // Old_Takhfif_Radif_Darsad_Kala2 keep their previous values for it.
                    if (Test_Tkh_R_M <= 0 && Test_Tkh_R_D <= 0)
                    {
                        DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                        continue;
                    }
                    if (Test_Tkh_R_M != Old_Takhfif_Radif_Megdar_Kala2[Rcount])
                    {
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Test_Tkh_R_M).ToString();
                        // A second discount that uses up the rest is cleared, and the
                        // after-discount amount is put back to the first-stage result.
                        if (Mablagh - Test_Tkh_R_M <= 0)
                        {
                            DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                            DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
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
                        // Here the amount is rounded before it is subtracted, so the
                        // after-discount amount matches the stored amount exactly; e.g. 5% of 2500
                        // gives 125 off and 2375 left.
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
                    // Stores the accepted second-stage amount and percent for comparison on the
                    // next pass.
                    Old_Takhfif_Radif_Megdar_Kala2[Rcount] = double.Parse(DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value.ToString().Trim().Replace(",", ""));
                    Old_Takhfif_Radif_Darsad_Kala2[Rcount] = double.Parse(DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value.ToString().Trim());

                    if (Tedad_Radif_Str[Rcount] > 0)
                    {
                        // The combined per-unit discount is the sum of both stage amounts over the
                        // quantity, and the row amount is floored from base price × quantity minus
                        // both amounts, e.g. 1000 × 3 − (500 + 125) = 2375.
                        Mablagh = (Old_Takhfif_Radif_Megdar_Kala[Rcount] + Old_Takhfif_Radif_Megdar_Kala2[Rcount]) / Tedad_Radif_Str[Rcount];
                        DG["Fi_Ba_Takh", Rcount].Value = Math.Floor(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) - Mablagh).ToString();
                        DG["Fi_Ba_Haz", Rcount].Value = DG["Fi_Ba_Takh", Rcount].Value.ToString();
                        DG["Mablagh_Kol_Radif", Rcount].Value = Math.Floor(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[Rcount] - (Old_Takhfif_Radif_Megdar_Kala[Rcount] + Old_Takhfif_Radif_Megdar_Kala2[Rcount])).ToString();
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value.ToString();

                        DG["M_P_AZ_TK_Haz", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value;
                    }

                }
                // Mablagh and Ftk_Haz are reused as scratch, first for cost sharing and then for
                // tax and levy, and each use resets them first.
                Mablagh = 0;
                double Ftk_Haz = 0;
                // The invoice cost THazine_Factor is spread only when chkHaz_Shekan is checked and
                // the cost is positive. cmbTyp_Haz index 0, 1 or 2 picks the sharing rule, and any
                // other index adds nothing. Each rule adds a per-unit share to Fi_Ba_Takh,
                // rebuilds the row amount from it and adds share × quantity to M_P_AZ_TK_Haz.
                if (chkHaz_Shekan.Checked == true && double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) > 0)
                {
                    if (cmbTyp_Haz.SelectedIndex == 0)
                    {
                        // Index 0 shares the cost by quantity: cost / total quantity gives a
                        // per-unit share. For example, 60000 over quantities 2 and 4 is 10000 per
                        // unit, adding 20000 and 40000 to the rows.
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                            Mablagh = Mablagh + Tedad_Radif_Str[Rcount];
                        Mablagh = double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) / Mablagh;
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                        {
                            DG["Fi_Ba_Haz", Rcount].Value = (Mablagh + double.Parse(DG["Fi_Ba_Takh", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();
                            DG["Mablagh_Kol_Radif", Rcount].Value = (Tedad_Radif_Str[Rcount] * double.Parse(DG["Fi_Ba_Haz", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();

                            DG["M_P_AZ_TK_Haz", Rcount].Value = (double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString().Trim().Replace(",", "")) + Mablagh * Tedad_Radif_Str[Rcount]).ToString();
                            // The net row amount here adds the tax and levy already stored in
                            // M_AV_Radf_K; the tax loop further down overwrites it.
                            DG["Mablagh_Khales_Radif", Rcount].Value = (double.Parse(DG["M_P_AZ_TK_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) + double.Parse(DG["M_AV_Radf_K", Rcount].Value.ToString())).ToString();
                        }
                    }
                    if (cmbTyp_Haz.SelectedIndex == 1)
                    {
                        // Index 1 gives an equal share to each row that has a quantity. For
                        // example, 60000 over three such rows is 20000 each, a row with quantity 4
                        // gets 5000 per unit, and rows with quantity 0 get nothing.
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
                        // Index 2 shares the cost by value. All row amounts are summed before the
                        // loop below changes any of them, so every row's share is based on the
                        // discounted amounts.
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                            Mablagh = Mablagh + double.Parse(DG["Mablagh_Kol_Radif", Rcount].Value.ToString().Trim().Replace(",", ""));
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                        {
                            // The row's percent of the total, divided by its quantity and applied
                            // to the cost, gives a per-unit share. For example, a row of 30000 out
                            // of 40000 is 75%, over quantity 3 that is 25, and with cost 8000 it
                            // gives 2000 per unit, or 6000 for the row.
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

                // The tax and levy pass runs on every row, whether or not cost was shared.
                Rcount = 0;
                for (; Rcount < DG.Rows.Count; Rcount++)
                {
                    // Resetting both to 0 means a row flagged MO_Az_FO_Kala adds no tax or levy
                    // and gets an M_AV_Radf_K of 0.
                    Ftk_Haz = 0;
                    Mablagh = 0;
                    // A null flag cell converts to false, so such a row is taxed.
                    if (Convert.ToBoolean(DG["MO_Az_FO_Kala", Rcount].Value) == false)
                    {
                        // Tax and levy are percentages of the after-discount amount, not of the
                        // amount including the cost share. For example, 100000 with MA_Radf_K 9
                        // and AV_Radf_K 3 gives 9000 and 3000, and each running total is floored
                        // after every addition.
                        Ftk_Haz = double.Parse(DG["MA_Radf_K", Rcount].Value.ToString().Trim()) * double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString().Replace(",", "").Trim()) / 100;
                        mpjt = Math.Floor(mpjt + Ftk_Haz);
                        Mablagh = double.Parse(DG["AV_Radf_K", Rcount].Value.ToString().Trim()) * double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString().Replace(",", "").Trim()) / 100;
                        amvj = Math.Floor(amvj + Mablagh);
                    }
                    // The net row amount is the floored sum of the amount with its cost share plus
                    // that row's tax and levy, e.g. 100000 + 12000 = 112000 when no cost was
                    // shared.
                    DG["Mablagh_Khales_Radif", Rcount].Value = Math.Floor((double.Parse(DG["M_P_AZ_TK_Haz", Rcount].Value.ToString().Replace(",", "").Trim()) + Ftk_Haz + Mablagh)).ToString();
                    DG["M_AV_Radf_K", Rcount].Value = Math.Floor(Ftk_Haz + Mablagh).ToString();
                }

                //Haz_Shekan
                if (dthazine.Rows.Count > 0)
                    mpjt += double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());

                // The tax total already includes the Jam_Mbg_Maliyat_DarAmad value of the first
                // dthazine row when that table has any rows; both chkArz branches write the same
                // floored totals.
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


                // With cost sharing on, the summary discount, tax and levy boxes are made
                // read-only; otherwise they become editable again.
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

                // Runs only after every row's cells are final. Mohasebe_Darsad_Forosh_Bazaryab
                // follows it and is reached only when nothing above threw.
                Calculate_Factor();

                Mohasebe_Darsad_Forosh_Bazaryab();
            }
            catch (Exception ex)
            {
                // Rcount still points at the row being processed when the exception came, from
                // whichever loop was running. If it is in range, that row's four discount cells
                // are zeroed, while the Old_ arrays keep their values.
                if (Rcount < DG.Rows.Count)
                {
                    DG["Takhfif_Radif_Megdar_Kala", Rcount].Value = "0";
                    DG["Takhfif_Radif_Darsad_Kala", Rcount].Value = "0";
                    DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                    DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                }

                // Calculate_Factor still runs on the partly updated grid before the exception
                // message is shown; Mohasebe_Darsad_Forosh_Bazaryab does not run on this path.
                Calculate_Factor();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
