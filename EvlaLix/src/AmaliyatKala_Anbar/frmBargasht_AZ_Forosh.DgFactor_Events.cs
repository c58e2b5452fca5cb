/*
 * Recalculates the lines of a sales-return invoice grid and responds to clicks on it. After any
 * cell edit, DgFactor_CellEndEdit makes two passes over every row. The first pass resolves
 * warehouse and unit ids from their names, turns main and secondary unit counts into a quantity,
 * sets the unit price and reconciles the row discount, which can be given as an amount or a
 * percent. The second pass adds tax and levy and the net row total, then hands over to
 * Calculate_Factor. The per-row discount values kept in the Old_ arrays let a later edit tell
 * which of the two discount cells the user changed. DgFactor_CellClick deletes the clicked row
 * through the delete column, or loads its tax, levy, discount and item details into the side
 * controls.
 */
using ClassLayer;
using ClassLayer.Factor;
using DataLayer;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {
        /// <summary>
        /// Runs after any cell edit and recomputes every row, not only the edited one, so e is
        /// never read. An unknown warehouse stops the whole pass before totals are computed. An
        /// unknown unit only zeroes that row and moves on.
        /// </summary>
        private void DgFactor_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataTable dt = new DataTable();

            // Marks the invoice as not saved before any lookup, so even a pass that stops early
            // leaves the flag set.
            Save_Final_Factor = "Not_Saved";

            LState.Text = "";
            // Mablagh is a shared field used below as a scratch value: first the per-unit
            // discount, then a row's levy. The two locals add up the invoice tax and levy across
            // all rows in the second pass.
            Mablagh = 0.0; double Mablagh_Maliyat = 0.0; double Mablagh_Avarez = 0.0;
            i = 0;

            TMablagh_Maliyat.Text = "0";
            TMablagh_Avarez.Text = "0";
            txtTakhfif_Radif_Darsad_Kala.Text = "0";
            txtTakhfif_Radif_Megdar_Kala.Text = "0";
            TBagimande.Text = "0";

            try
            {
                // Resize keeps the stored discounts of existing rows and gives any new row 0, so
                // the change detection below compares by row index across edits.
                Array.Resize(ref Old_Takhfif_Radif_Megdar_Kala, DgFactor.Rows.Count);
                Array.Resize(ref Old_Takhfif_Radif_Darsad_Kala, DgFactor.Rows.Count);
                Array.Resize(ref Tedad_Radif_Str, DgFactor.Rows.Count);

                // Quantities are rebuilt from zero on each pass. A row whose unit is empty or not
                // matched keeps 0 here and is priced at zero.
                double Empty = 0.0;  Tedad_Radif_Str = Enumerable.Repeat<double>(Empty, Tedad_Radif_Str.Length).ToArray();

                i = 0;
                while (i < DgFactor.Rows.Count)
                {
                    #region WorkOnCell_3_  Inser_ID_tbl_Anbar_And_ID_tblVahede_Kala_IN_Table
                    //--------------------------------------------------------Inser_ID_tbl_Anbar_And_ID_tblVahede_Kala_IN_Table-----------------------------------------------------

                    if (DgFactor["Name_Anbar", i].Value != null && DgFactor["Name_Anbar", i].Value.ToString() != "0")
                    {


                        // Looks the warehouse up by its displayed name, doubling single quotes so
                        // the name stays one SQL string literal. The id found is written back into
                        // the id cell.
                        dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + DgFactor["Name_Anbar", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            DgFactor["ID_tbl_Anbar", i].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                        }
                        else
                        {
                            // An unknown warehouse ends the entire recalculation: later rows keep
                            // their old values and Calculate_Factor is not called.
                            MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    //--------------------------------------------------------Inser_ID_tbl_Anbar_And_ID_tblVahede_Kala_IN_Table-----------------------------------------------------
                    #endregion


                    #region WorkOnCell_5_ Upadte_Tedad_Amali_IN_Cell
                    //--------------------------------------------------------------------------Upadte_Tedad_IN_Cell------------------------------------------------------------
                    //If V_Asl=null or V_Asl=empty  so V_Asl = 0
                    if (DgFactor["V_Asl", i].Value == null || DgFactor["V_Asl", i].Value.ToString().Trim() == String.Empty)
                        DgFactor["V_Asl", i].Value = "0";



                    //If value vahede_name exist vahede_name in kala
                    if (DgFactor["Vahede_Name", i].Value != null && DgFactor["Vahede_Name", i].Value.ToString() != "")
                    {
                        // The same name-to-id lookup for the measuring unit. The id is then
                        // compared with the item's main and secondary unit ids.
                        dtSearch = anbar_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + DgFactor["Vahede_Name", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                            DgFactor["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();
                        else
                        {
                            // An unknown unit only skips this row: main and secondary counts and
                            // its amounts are zeroed and the loop moves on.
                            MsgBox.ShowMessage(0, ".واحد سنجش انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            DgFactor["V_Asl", i].Value = "0";
                            DgFactor["V_Fare", i].Value = "0";
                            DgFactor["V_Fare", i].ReadOnly = true;
                            DgFactor["Mablagh_Kol_Radif", i].Value = "0";
                            DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = "0";
                            DgFactor["M_P_AZ_TK_Haz", i].Value = "0";
                            i += 1;
                            continue;
                        }


                        //selecte vahede_fare and vahede_asli and zrib 
                        dtSearch = kala_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString()).ToString() + "");

                        //if vahede_asli =vahede_name==>vahede_fare=0
                        if (dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString() == DgFactor["ID_tblVahede_Kala", i].Value.ToString())
                        {
                            // The chosen unit is the item's main unit, so the quantity is just the
                            // main count. The secondary count is forced to 0 and locked. Example:
                            // V_Asl 3 gives Tedad 3.
                            DgFactor["Tedad", i].Value = DgFactor["V_Asl", i].Value.ToString().Trim();

                            Tedad_Radif_Str[i] = double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim());

                            DgFactor["V_Fare", i].Value = "0";
                            DgFactor["V_Fare", i].ReadOnly = true;
                            //----------------------------------------Calculate_Tedad1-------------------------------------------------------
                            DgFactor["Tedad1", i].Value = "0";
                            // Tedad1 gives the quantity in secondary units, using the first
                            // conversion row that has a secondary unit. Example: V_Asl 3 with
                            // Zarib 12 gives 36, since V_Fare is 0 here. With no such row Tedad1
                            // stays 0.
                            dtSearch = kala_class.select("select top(1) ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tblVahede_Farei!=0 AND ID_tbl_Kala=" + long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString()).ToString() + "");
                            if (dtSearch.Rows.Count > 0)
                            {
                                //عدد بدست آمده در تعداد قبل از إعشار ضرب در ضریبی که عدد صحیح فرعی وجود26دارد
                                DgFactor["Tedad1", i].Value = double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Zarib"].ToString())
                                    //                         +
                                    //.                       عدد صحیح فرعی
                                    + double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim());
                            }
                            //----------------------------------------Calculate_Tedad1-------------------------------------------------------

                        }
                        //if vahede_fare=vahede_name==> Tedad=(Vahede_fare/zarib+vahede_Asli)
                        else
                        {
                            // The chosen unit is not the main one, so the secondary count becomes
                            // editable. The conversion row whose secondary unit matches the chosen
                            // unit supplies the factor.
                            DgFactor["V_Fare", i].ReadOnly = false;
                            for (int i1 = 0; i1 < dtSearch.Rows.Count; i1++)
                            {
                                if (dtSearch.Rows[i1]["ID_tblVahede_Farei"].ToString() == DgFactor["ID_tblVahede_Kala", i].Value.ToString())
                                {
                                    // The quantity in main units is the main count plus the
                                    // secondary count divided by the factor, and Tedad1 is the
                                    // same quantity in secondary units. Example: V_Asl 2, V_Fare
                                    // 6, Zarib 12 gives Tedad 2.5 and Tedad1 30. If no row
                                    // matches, both cells keep their old text and the quantity
                                    // used for pricing stays 0.
                                    DgFactor["Tedad", i].Value = (double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim()) / double.Parse(dtSearch.Rows[i1]["Zarib"].ToString()))
                                                                                                                                                                            + double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim());

                                    //----------------------------------------Calculate_Tedad1-------------------------------------------------------
                                    DgFactor["Tedad1", i].Value = (double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[i1]["Zarib"].ToString()))//عدد بدست آمده در تعداد قبل از إعشار ضرب در ضریبی که عدد صحیح فرعی وجود دارد
                                                                + double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim());//عدد صحیح فرعی
                                    //----------------------------------------Calculate_Tedad1-------------------------------------------------------

                                    Tedad_Radif_Str[i] = double.Parse(DgFactor["Tedad", i].Value.ToString().Trim());

                                }
                            }

                        }

                    }
                    //--------------------------------------------------------------------------Upadte_Tedad_IN_Cell------------------------------------------------------------
                    #endregion


                    #region WorkOnCell_8_And_9_ Calcule_Mablagh_Kol_Radif_IN_Cell
                    //-------------------------------------------------------Calcule_Hazineye_Kala_Be_dast_amade_IN_Cell-----------------------------------------------------------
                    if (DgFactor["Fi_Bed_Haz", i].Value == null || DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim() == String.Empty) DgFactor["Fi_Bed_Haz", i].Value = "0";
                    // Empty prices become 0 so the parse succeeds. The pre-discount price is then
                    // stripped of thousands commas and rounded to a whole number.
                    if (DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim() == String.Empty) DgFactor["Fi_Ba_Haz", i].Value = "0";

                    //cell list farosh kala
                    DgFactor["Fi_Bed_Haz", i].Value = Math.Round(double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));

                    // Both the after-discount price and Fi_Ba_Haz are reset to the pre-discount
                    // price on every pass, so a discount applied in an earlier pass is not
                    // subtracted twice. The gross row amount is quantity times this price, e.g.
                    // 2.5 × 1000 = 2500.
                    DgFactor["Fi_Ba_Takh", i].Value = DgFactor["Fi_Bed_Haz", i].Value.ToString();
                    DgFactor["Fi_Ba_Haz", i].Value = DgFactor["Fi_Ba_Takh", i].Value.ToString();
                    //-------------------------------------------------------Calcule_Hazineye_Kala_Be_dast_amade_IN_Cell-----------------------------------------------------------
                    //-------------------------------------------------------Calcule_Mablagh_Kol_Radif_In_Cell---------------------------------------------------------------------------set value
                    DgFactor["Mablagh_Kol_Radif", i].Value = (Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""))).ToString();



                    #endregion


                    #region WorkOnCell_11_ And_12_ And_13_ Calcule_Mablagh_PasAz_Takhfif_Radif
                    //-----------------------------------------------Calcule_Mablagh_PasAz_Takhfif_Radif-----------------------------------------------------------------------
                    if (DgFactor["Takhfif_Radif_Megdar_Kala", i].Value == null || DgFactor["Takhfif_Radif_Darsad_Kala", i].Value == null)
                    {
                        // If either discount cell has never been filled, both are set to 0 and the
                        // after-discount amount equals the gross.
                        DgFactor["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                        DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                        DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = DgFactor["Mablagh_Kol_Radif", i].Value.ToString();
                    }
                    else
                    {
                        //---------------------------------------------------------Takhfif_Radif_Kala-----------------------------------------------------
                        //---------------------------Initialize_Baraie_ehtiyat
                        double MBKR = double.Parse(DgFactor["Mablagh_Kol_Radif", i].Value.ToString());
                        // The discount amount may carry thousands commas; the percent is parsed as
                        // typed.
                        double Takhfif_Radif_Megdar_Kala = double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", ""));
                        double Takhfif_Radif_Darsad_Kala = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                        //---------------------------Check_Vojood_Mablagh_or_Darsad
                        if (Takhfif_Radif_Megdar_Kala <= 0 && Takhfif_Radif_Darsad_Kala <= 0)
                        {
                            //set vlaue zero
                            DgFactor["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                            // When neither discount is positive, both cells show 0, but the parsed
                            // locals keep their values, so the comparisons below still run on
                            // them.
                            DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                            DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = MBKR.ToString();
                        }
                        //---------------------------_________________________________________________________________________
                        //--------------Takhfife_Goftegoee_Kala_taghir_kard=>Takhfif_Radife_mablagh_Taghir_nakard
                        if (Takhfif_Radif_Megdar_Kala != Old_Takhfif_Radif_Megdar_Kala[i])
                        {
                            // The amount differs from what this row stored last time, so the
                            // amount counts as the user's input. The after-discount figure is
                            // gross minus amount, and the percent is derived from it. Example:
                            // gross 2500 and amount 250 give 2250 and 10 percent.
                            DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = (MBKR - Takhfif_Radif_Megdar_Kala).ToString();
                            //Calc_Darsad_takhfif_radif_kala
                            double sum = ((Takhfif_Radif_Megdar_Kala * 100) / MBKR);
                            if (sum >= 0)
                            {
                                // The percent text is cut at the first '/', keeping at most two
                                // characters after it, which truncates rather than rounds; text
                                // without '/' is kept whole. A zero gross with a zero amount gives
                                // NaN, which fails the check above, so the percent cell keeps its
                                // old text.
                                String[] Output_Splitted = sum.ToString().Split('/');
                                DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = Output_Splitted[0];
                                if (Output_Splitted.Length > 1)
                                {
                                    if (Output_Splitted[1].Length >= 2)
                                    {

                                        DgFactor["Takhfif_Radif_Darsad_Kala", i].Value += "/" + Output_Splitted[1].Substring(0, 2);
                                    }
                                    else
                                    {
                                        DgFactor["Takhfif_Radif_Darsad_Kala", i].Value += "/" + Output_Splitted[1];
                                    }
                                }


                                // The side box shows the percent just derived for this row.
                                txtTakhfif_Radif_Darsad_Kala.Text = DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString();
                            }

                        }
                        //-------------Takhfif_Radif_darsad_Kala__Taghir_kard=>Takhfif_Radif_Megdar_Kala_Taghir_nakard
                        else if (Takhfif_Radif_Darsad_Kala != Old_Takhfif_Radif_Darsad_Kala[i])
                        {
                            // Only the percent changed, so the amount is derived from it. Example:
                            // 10 percent of 2500 gives 250 and an after-discount amount of 2250.
                            double sum = ((Takhfif_Radif_Darsad_Kala * MBKR) / 100);
                            DgFactor["Takhfif_Radif_Megdar_Kala", i].Value = sum.ToString();
                            DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = (MBKR - sum).ToString();
                        }
                        else//Takhfif_Radif_Megdar_Kala___Taghir_nakardan
                        {

                            // Neither value changed, so the amount stays the source and the
                            // percent is recomputed from it. A zero amount gives 0 directly, so a
                            // zero gross with no discount yields 0 rather than NaN.
                            DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = (MBKR - Takhfif_Radif_Megdar_Kala).ToString();
                            //Calculate_Takhfif_Radif_Darsad_Kala
                            double sum;
                            if (Takhfif_Radif_Megdar_Kala == 0) sum = 0;
                            else sum = ((Takhfif_Radif_Megdar_Kala * 100) / MBKR);
                            if (sum >= 0)
                            {
                                String[] Output_Splitted = sum.ToString().Split('/');
                                DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = Output_Splitted[0];
                                if (Output_Splitted.Length > 1)
                                {
                                    if (Output_Splitted[1].Length >= 2)
                                    {

                                        DgFactor["Takhfif_Radif_Darsad_Kala", i].Value += "/" + Output_Splitted[1].Substring(0, 2);
                                    }
                                    else
                                    {
                                        DgFactor["Takhfif_Radif_Darsad_Kala", i].Value += "/" + Output_Splitted[1];
                                    }
                                }

                                txtTakhfif_Radif_Darsad_Kala.Text = DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString();
                            }
                        }



                        //---------------------------------------------------------_________________-----------------------------------------------------

                        //---------------------------------------------------------Save_TakHfif_Radif_Megdar_Kala__And_TakHfif_Radif_Darsad_Kala_IN_Old_Valeu-----------------------------------------------------

                        Old_Takhfif_Radif_Megdar_Kala[i] = double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", ""));
                        // Stores the final amount and percent for this row index. The next pass
                        // compares against them to decide which discount cell was edited. The
                        // percent is read back from its truncated text.
                        Old_Takhfif_Radif_Darsad_Kala[i] = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());


                        //---------------------------------------------------------_________________-----------------------------------------------------
                        //---------------------------------------------------------Calculate_Fi_Ba_Takh-----------------------------------------------------

                        if (Tedad_Radif_Str[i] > 0)
                        {
                            //مبلغ تخفیف کالا تقسیم بر تعداد که عدد بدست آمده داخل فی بعد از تخفیف قرار داده می شود       
                            Mablagh = Old_Takhfif_Radif_Megdar_Kala[i] / Tedad_Radif_Str[i];

                            //---------------------------------------------------------Set_Value_Fi_Ba_Takh------------------------------------------------------
                            DgFactor["Fi_Ba_Takh", i].Value = double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")) - Mablagh;
                            // With a positive quantity, the discount is spread over the units: the
                            // line just above takes amount divided by quantity off the unit price,
                            // and Fi_Ba_Haz follows that discounted price. Example: price 1000,
                            // quantity 2.5 and discount 250 give 100 off per unit and a price of
                            // 900.
                            DgFactor["Fi_Ba_Haz", i].Value = DgFactor["Fi_Ba_Takh", i].Value.ToString();
                            //-------------------------------------------------------Calcule_Mablagh_Kol_Radif_In_Cell---------------------------------------------------

                            DgFactor["Mablagh_Kol_Radif", i].Value = double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[i];
                            // The row is re-priced as discounted price times quantity (900 × 2.5 =
                            // 2250). From here Mablagh_Kol_Radif holds the discounted amount; the
                            // next pass rebuilds the gross from the reset price.
                            DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value = DgFactor["Mablagh_Kol_Radif", i].Value.ToString();
                            // M_P_AZ_TK_Haz gets the same discounted amount; the second pass
                            // builds the net row total from it.
                            DgFactor["M_P_AZ_TK_Haz", i].Value = DgFactor["Mablagh_Kol_Radif", i].Value.ToString();
                        }
                        else
                        {
                            // With zero quantity the unit price stays undiscounted, and
                            // M_P_AZ_TK_Haz takes the after-discount amount directly.
                            DgFactor["M_P_AZ_TK_Haz", i].Value = DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value.ToString();
                        }
                        //---------------------------------------------------------_________________-----------------------------------------------------
                    }
                    #endregion

                    i += 1;
                }
                // Second pass: computes tax and levy for each row and sums them for the invoice.
                // Both scratch values are reset per row, so an exempt row adds nothing.
                Mablagh = 0; double Mabna_Maliyat;
                Mabna_Maliyat = 0; i = 0;

                for (; i < DgFactor.Rows.Count; i++)
                {

                    //-----------------Calculate_Radif_Avarez_maliat
                    Mabna_Maliyat = 0;
                    Mablagh = 0;


                    // A row whose MO_Az_FO_Kala flag is set gets no tax or levy; an empty flag
                    // reads as false. Otherwise both are percentages of the after-discount amount.
                    // Example: 2250 at 6 percent tax and 3 percent levy gives 135 and 67.5.
                    if (!Convert.ToBoolean(DgFactor["MO_Az_FO_Kala", i].Value))
                    {

                        Mabna_Maliyat = double.Parse(DgFactor["MA_Radf_K", i].Value.ToString().Trim()) * double.Parse(DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value.ToString().Replace(",", "").Trim()) / 100;
                        Mablagh_Maliyat += Mabna_Maliyat;

                        Mablagh = double.Parse(DgFactor["AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(DgFactor["Mablagh_PasAz_Takhfif_Radif", i].Value.ToString().Replace(",", "").Trim()) / 100;
                        Mablagh_Avarez += Mablagh;

                    }
                    //-------------------Calculate_Radif
                    DgFactor["Mablagh_Khales_Radif", i].Value = (double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Replace(",", "").Trim()) + Mabna_Maliyat + Mablagh).ToString();
                    // The net row total set just above starts from M_P_AZ_TK_Haz and adds tax and
                    // levy: 2250 + 135 + 67.5 = 2452.5. This cell holds tax plus levy alone, here
                    // 202.5.
                    DgFactor["M_AV_Radf_K", i].Value = (Mabna_Maliyat + Mablagh).ToString();

                }
                // Invoice tax and levy are rounded only here, after the unrounded row values are
                // summed.
                TMablagh_Maliyat.Text = Math.Round(Mablagh_Maliyat).ToString();
                TMablagh_Avarez.Text = Math.Round(Mablagh_Avarez).ToString();
                // The invoice-level totals are left to Calculate_Factor, which runs once after
                // both passes finish.
                Calculate_Factor();
            }
            catch (Exception ex)
            {
                // On any failure, the discount cells of the row the shared counter i had reached
                // are set to 0. Totals are still recalculated and the exception message is shown.
                // Rows already processed keep their new values.
                DgFactor["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                Calculate_Factor();
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        
    }

        /// <summary>
        /// Handles a click using the grid's current row, not e. A selected delete cell removes that
        /// row and stops. Otherwise the row's tax, levy and discount are copied to the side boxes
        /// and the item details are loaded.
        /// </summary>
        private void DgFactor_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing to show or delete on an empty grid.
            if (DgFactor.Rows.Count <= 0) return;
            try
            {
                txtTakhfif_Radif_Darsad_Kala.Text = "0";
                txtTakhfif_Radif_Megdar_Kala.Text = "0";
                if (DgFactor.Rows.Count > 0)
                {
                    // A click in the delete column hands the row index to DG_Dell_Rows and skips
                    // the rest.
                    if (DgFactor["ClmDel", DgFactor.CurrentRow.Index].Selected == true)
                    {
                        DG_Dell_Rows(DgFactor.CurrentRow.Index);
                        return;
                    }
                    else
                    {
                        // The tax and levy boxes show this row's own percentages.
                        txtMaliyat.Text = DgFactor["MA_Radf_K", DgFactor.CurrentRow.Index].Value.ToString();
                        txtAvarez.Text = DgFactor["AV_Radf_K", DgFactor.CurrentRow.Index].Value.ToString();
                    }
                    // The tax and levy boxes are disabled for exempt rows and for rows with item
                    // id 0. The flag text must parse as a boolean; any other text throws and is
                    // reported by the catch.
                    if (Convert.ToBoolean(DgFactor["MO_Az_FO_Kala", DgFactor.CurrentRow.Index].Value.ToString()) == true ||
                            DgFactor["ID_tbl_Kala", DgFactor.CurrentRow.Index].Value.ToString() == "0")
                    {
                        txtMaliyat.Enabled = false;
                        txtAvarez.Enabled = false;

                    }
                    else
                    {
                        txtMaliyat.Enabled = true;
                        txtAvarez.Enabled = true;
                    }
                    txtTakhfif_Radif_Darsad_Kala.Text = DgFactor["Takhfif_Radif_Darsad_Kala", DgFactor.CurrentRow.Index].Value.ToString();
                    // The amount box gets the discount without thousands commas, matching how the
                    // edit pass parses it.
                    txtTakhfif_Radif_Megdar_Kala.Text = DgFactor["Takhfif_Radif_Megdar_Kala", DgFactor.CurrentRow.Index].Value.ToString().Replace(",", "");

                    // A row with a blank or zero item id clears the seven detail boxes and stops.
                    // Otherwise the id is parsed and passed to Show_Seleted_Rows_Information.
                    if (DgFactor["ID_tbl_Kala", DgFactor.CurrentRow.Index].Value.ToString().Trim() == "" || DgFactor["ID_tbl_Kala", DgFactor.CurrentRow.Index].Value.ToString().Trim() == "0")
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

                    else
                    {
                        Show_Seleted_Rows_Information(long.Parse(DgFactor["ID_tbl_Kala", DgFactor.CurrentRow.Index].Value.ToString().Trim()));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the row, such as an empty cell, is shown as a message
                // and leaves the boxes partly filled.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
    }
}
