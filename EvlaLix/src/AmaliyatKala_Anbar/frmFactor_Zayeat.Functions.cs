/*
 * Backs a waste invoice form. The header goes to tbl_Z, the lines go to tbl_F_Aglm, and the DG
 * grid holds the rows. Load fills the warehouse list, proposes the next number and, for a saved
 * invoice, copies its lines into DG. DG_CellEndEdit then recomputes every row: unit conversion,
 * two cascading row discounts, optional cost spreading, tax and levy. It ends with
 * Calculate_Factor, which builds the invoice totals and cash discount. The methods share the
 * fields dtSearch, Mablagh, Tedad_Radif_Str, the Old_* arrays and Save_Final_Factor. Saving first
 * reruns DG_CellEndEdit so those arrays match the grid, then writes header and lines in one
 * transaction.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Zayeat : Form
    {
        /// <summary>
        /// Proposes the next waste invoice number of the fiscal year (1 for the first one).
        /// </summary>
        void Create_Number_Factor()
        {
            try
            {
                // Takes the highest N_Z within the current fiscal year only, so numbering restarts
                // each year. A max of 41 proposes 42; no rows, or a NULL max, gives "1".
                dtSearch = factor_Zayeat_class.select("select MAX(N_Z) as Last_N_Z from tbl_Z where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_Z"].ToString() != "")
                    cmbNumber_Factor.Text = (long.Parse(dtSearch.Rows[0]["Last_N_Z"].ToString()) + 1).ToString();
                else
                    cmbNumber_Factor.Text = "1";
                // After numbering, the cursor moves to the counterparty box, which is the next
                // field the user fills.
                cmbTarafHesab_Factor.Focus();
            }
            catch (Exception ex)
            {
                // On failure the number box keeps whatever text it had before.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

         /// <summary>
         /// Registers the typed counterparty name as a new tbl_TarafHesab entry. It returns true
         /// with txtID_tbl_TarafHesab set to the new ID, or false with focus back on the name box.
         /// It refuses names already used as a counterparty or as an account heading. Every exit
         /// path through the catch leaves the ID box at "0".
         /// </summary>
         private bool Save_TarafHesab()
        {
            try
            {
                // The name is compared trimmed and exact, with single quotes doubled so a name
                // like O'Neil stays one SQL string.
                dtSearch = Tarafhesab_class.select("select Name_TarafHesab from tbl_TarafHesab where Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "نام طرف حساب قبلا در سیستم به ثبت رسیده است، از لیست طرف حساب ها انتخاب نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // A counterparty may not share its name with an account heading either; the
                // warning quotes that heading's Code_Hesab_Sarfasl.
                dtSearch = Tarafhesab_class.select("select Code_Hesab_Sarfasl from tbl_Sarfasl where Name_Hesab_Sarfasl=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " نام طرف حساب قبلا در سرفصل های حسابداری با کد " + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString() + " به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // Proposes MAX(Code_TarafHesab) + 1, or 1000 for an empty table, and keeps looping
                // while that proposed code is found in tbl_TarafHesab.
                int Z = 1;
                while (Z == 1)
                {
                    dtSearch = Tarafhesab_class.select("select MAX(Code_TarafHesab) as Last_Code_TarafHesab from tbl_TarafHesab");
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString() != "")
                        txtDev_Code_TarafHesab.Text = (long.Parse(dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString()) + 1).ToString();
                    else
                        txtDev_Code_TarafHesab.Text = "1000";

                    dtSearch1 = s1_class.select("select Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=" + long.Parse(txtDev_Code_TarafHesab.Text.Trim()));
                    if (dtSearch1.Rows.Count > 0)
                        Z = 1;
                    else
                        Z = 0;
                }

                // Codes are capped at 999999999999999. If the current max is already that value,
                // the proposal 1000000000000000 is refused here.
                if (long.Parse(txtDev_Code_TarafHesab.Text.Trim()) > 999999999999999)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "کد تولید شده برای طرف حساب به حداکثر مقدار خودش رسیده است. محدوده کد طرف حساب 1000 - 999999999999999", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The chosen code is checked once more just before the insert; a hit aborts with a
                // warning.
                dtSearch = Tarafhesab_class.select("select Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=" + long.Parse(txtDev_Code_TarafHesab.Text.Trim()));
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طرف حساب قبلا در سیستم به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The new counterparty is saved with the type "Moshtary".
                if (Tarafhesab_class.Save_TarafHesab(cmbTarafHesab_Factor.Text.Trim(), long.Parse(txtDev_Code_TarafHesab.Text.Trim()), "Moshtary") == false) return false;

                // The new ID is read back by name, which the first check made unique. If no row
                // comes back, Rows[0] throws and the catch resets the ID.
                dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_TarafHesab where 
                                                            Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                txtID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();

                // An empty or zero ID is treated as a failed registration even though
                // Save_TarafHesab returned true.
                if (txtID_tbl_TarafHesab.Text == "" || txtID_tbl_TarafHesab.Text == "0")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ثبت طرفحساب در سیستم", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.SelectAll();
                    txtID_tbl_TarafHesab.Text = "0";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception leaves txtID_tbl_TarafHesab at "0" and writes a status line, so no
                // half-registered ID remains in the form.
                txtID_tbl_TarafHesab.Text = "0";
                LState.Text = "خطا در ثبت طرف حساب فاکتور.";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Recomputes every grid row and then the invoice totals; sender and e are never read,
        /// which is why Load and Save call it with nulls. A row is processed in this order: names
        /// to IDs, quantity in main units into Tedad_Radif_Str, prices, first discount, second
        /// discount. After all rows it spreads the invoice cost, adds tax and levy, then calls
        /// Calculate_Factor.
        /// </summary>
        private void DG_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any recalculation marks the invoice unsaved; Load and Save set "Is_Saved" again
            // afterwards.
            Save_Final_Factor = "Not_Saved";
            LState.Text = "";
            // Mablagh is a shared scratch field, reused below for gross, discount-per-unit, cost
            // share and levy in turn.
            Mablagh = 0;
            double mpjt = 0, amvj = 0;
            int Rcount = 0;
            TMablagh_Maliyat.Text = "0";
            TMablagh_Avarez.Text = "0";

            // The four discount boxes and the commission box are cleared; the discount boxes are
            // refilled only from rows whose percentage gets recomputed, so the last such row wins.
            txtTakhfif_Radif_Darsad_Kala.Text = "0";
            txtTakhfif_Radif_Megdar_Kala.Text = "0";
            txtTakhfif_Radif_Darsad_Kala2.Text = "0";
            txtTakhfif_Radif_Megdar_Kala2.Text = "0";
            txtPorsant_Bzy.Text = "0";

            try
            {
                // Array.Resize keeps existing values by index and zero-fills new slots. Each row's
                // discounts from the previous pass therefore survive, which the change detection
                // below relies on.
                Array.Resize<double>(ref Old_Takhfif_Radif_Megdar_Kala, DG.Rows.Count);
                Array.Resize<double>(ref Old_Takhfif_Radif_Darsad_Kala, DG.Rows.Count);
                Array.Resize<double>(ref Old_Takhfif_Radif_Megdar_Kala2, DG.Rows.Count);
                Array.Resize<double>(ref Old_Takhfif_Radif_Darsad_Kala2, DG.Rows.Count);
                Array.Resize<double>(ref Tedad_Radif_Str, DG.Rows.Count);
                double a = 0;
                // Quantities are rebuilt from zero each pass. A row whose unit cannot be resolved
                // keeps quantity 0.
                Tedad_Radif_Str = Enumerable.Repeat(a, Tedad_Radif_Str.Length).ToArray();
                for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                {
                    // A good typed by name takes its id.
                    if (Convert.ToString(DG["Name_Kala", Rcount].Value) != "")
                    {
                        // A good is matched by exact name; with no match the row keeps whatever
                        // ID_tbl_Kala it already had.
                        dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where Name_Kala=N'" + DG["Name_Kala", Rcount].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                            DG["ID_tbl_Kala", Rcount].Value = dtSearch.Rows[0]["ID_tbl_Kala"].ToString();
                    }
                    //Anbar
                    if (DG["Name_Anbar", Rcount].Value != null && DG["Name_Anbar", Rcount].Value.ToString() != "0")
                    {
                        // A warehouse name of "0" or null is skipped. An unknown name stops the
                        // whole pass with a message, before any totals are recomputed.
                        dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + DG["Name_Anbar", Rcount].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                            DG["ID_tbl_Anbar", Rcount].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                        else
                        {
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
                        // An unknown unit zeroes the row's quantities, locks V_Fare, and skips the
                        // price and discount steps for that row only.
                        dtSearch = anbar_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + DG["Vahede_Name", Rcount].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count == 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش انتخاب شده در ردیف " + (Rcount + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            DG["V_Asl", Rcount].Value = "0";
                            DG["V_Fare", Rcount].Value = "0";
                            DG["V_Fare", Rcount].ReadOnly = true;
                            continue;
                        }
                        DG["ID_tblVahede_Kala", Rcount].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();

                        // Loads every conversion row for the good; the first row's
                        // ID_tblVahede_Asli is taken as the good's main unit.
                        dtSearch = kala_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", Rcount].Value.ToString().Trim()).ToString());
                        // Main unit chosen: Tedad is V_Asl and the sub-unit entry is locked at 0.
                        // Tedad1 is V_Asl times the Zarib of the first row with a sub unit, e.g.
                        // V_Asl 3 with Zarib 12 gives Tedad1 36.
                        if (dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString() == DG["ID_tblVahede_Kala", Rcount].Value.ToString())
                        {
                            DG["Tedad", Rcount].Value = DG["V_Asl", Rcount].Value.ToString().Trim();
                            Tedad_Radif_Str[Rcount] = double.Parse(DG["V_Asl", Rcount].Value.ToString().Trim());
                            DG["V_Fare", Rcount].Value = "0";
                            DG["V_Fare", Rcount].ReadOnly = true;
                            DG["Tedad1", Rcount].Value = "0";

                            dtSearch = kala_class.select("select top(1) ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tblVahede_Farei!=0 AND ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", Rcount].Value.ToString().Trim()).ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                DG["Tedad1", Rcount].Value = (double.Parse(DG["V_Asl", Rcount].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Zarib"].ToString()) +
                                    double.Parse(DG["V_Fare", Rcount].Value.ToString().Trim()));
                            }
                        }
                        else
                        {
                            // Sub unit chosen: the row whose sub unit matches supplies Zarib.
                            // Tedad = V_Fare / Zarib + V_Asl and Tedad1 = V_Asl × Zarib + V_Fare,
                            // e.g. V_Asl 2, V_Fare 6, Zarib 12 gives Tedad 2.5 and Tedad1 30. With
                            // no match, the quantity stays 0.
                            DG["V_Fare", Rcount].ReadOnly = false;

                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                if (dtSearch.Rows[i]["ID_tblVahede_Farei"].ToString() == DG["ID_tblVahede_Kala", Rcount].Value.ToString())
                                {
                                    DG["Tedad", Rcount].Value = double.Parse(DG["V_Fare", Rcount].Value.ToString().Trim()) / double.Parse(dtSearch.Rows[i]["Zarib"].ToString()) + double.Parse(DG["V_Asl", Rcount].Value.ToString().Trim());
                                    // Long fractional quantities are cut to their first seven
                                    // characters as text, e.g. 2.333333333 becomes "2.33333", and
                                    // that cut value is what the row's quantity uses.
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
                        // Outside foreign-currency mode the entered unit price loses its thousands
                        // commas and is rounded to a whole number, e.g. "12,345" stays 12345.
                        DG["Fi_Bed_Haz", Rcount].Value = Math.Round(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")));
                        DG["Fi_Ba_Takh", Rcount].Value = DG["Fi_Bed_Haz", Rcount].Value.ToString();
                    }
                    // The after-discount price always starts equal to Fi_Bed_Haz; the discount
                    // steps lower it further on.
                    DG["Fi_Ba_Takh", Rcount].Value = DG["Fi_Bed_Haz", Rcount].Value.ToString();
                    // Without cost spreading, the after-cost price simply mirrors the
                    // after-discount price.
                    if (chkHaz_Shekan.Checked == false)
                        DG["Fi_Ba_Haz", Rcount].Value = DG["Fi_Ba_Takh", Rcount].Value.ToString();


                    // Row gross is quantity × price, e.g. 2.5 × 4000 = 10000.
                    DG["Mablagh_Kol_Radif", Rcount].Value = (Tedad_Radif_Str[Rcount] * double.Parse(DG["Fi_Ba_Takh", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();
                    // If either first-discount cell is still empty, all four discount cells are
                    // set to 0 and the net equals the gross. The row then skips both discount
                    // stages and the per-unit price rewrite.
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
                    // Discount amount has commas stripped; the percentage is parsed as typed.
                    double Test_Tkh_R_M = double.Parse(DG["Takhfif_Radif_Megdar_Kala", Rcount].Value.ToString().Trim().Replace(",", ""));
                    double Test_Tkh_R_D = double.Parse(DG["Takhfif_Radif_Darsad_Kala", Rcount].Value.ToString().Trim());

                    // Zero or negative inputs are normalised to 0 here but processing continues,
                    // so the comparisons below still run.
                    if (Test_Tkh_R_M <= 0 && Test_Tkh_R_D <= 0)
                    {
                        DG["Takhfif_Radif_Megdar_Kala", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala", Rcount].Value = "0";
                        DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = Mablagh.ToString();
                    }
                    // If the amount differs from the last pass, the user edited the amount, so the
                    // amount drives the row. For example, gross 10000 with amount 1500 gives net
                    // 8500 and 15 percent.
                    if (Test_Tkh_R_M != Old_Takhfif_Radif_Megdar_Kala[Rcount])//Moqayese Megdar Tkh Radifeh
                    {
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Test_Tkh_R_M).ToString();
                        // A discount that reaches or exceeds the gross is dropped entirely: all
                        // discount cells return to 0, net and M_P_AZ_TK_Haz equal the gross, and
                        // the row ends here.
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
                        // Percentage derived from the amount, e.g. 1234 × 100 / 10000 = 12.34.
                        double Tkh_Drsd_D = (Test_Tkh_R_M * 100) / Mablagh;
                        if (Tkh_Drsd_D >= 0)
                        {
                            // The number's text is split at '/' as the decimal separator. The
                            // integer part is kept and at most two fraction digits appended, e.g.
                            // "12/3456" shows as "12/34".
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
                        // If the percentage changed instead, the amount is derived from it. The
                        // amount cell is rounded but the net uses the exact value: 12.5% of 10001
                        // stores 1250 yet nets 8750.875.
                        double Drsd_Tkh_D = Test_Tkh_R_D * Mablagh / 100;
                        DG["Takhfif_Radif_Megdar_Kala", Rcount].Value = Math.Round(Drsd_Tkh_D).ToString();
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Drsd_Tkh_D).ToString();
                    }
                    else
                    {
                        // Neither input changed since the last pass: the stored amount is
                        // reapplied and the percentage re-derived from it, so the amount is the
                        // figure that persists.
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
                        // A zero amount yields 0 percent without dividing.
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
                    // These values are what the next pass compares against to tell whether the
                    // user edited the amount or the percentage.
                    Old_Takhfif_Radif_Darsad_Kala[Rcount] = double.Parse(DG["Takhfif_Radif_Darsad_Kala", Rcount].Value.ToString().Trim());


                    // With a positive quantity, the first discount is folded into the unit price.
                    // Price 4000, quantity 2.5 and amount 1500 give 600 per unit, Fi_Ba_Takh 3400
                    // and Mablagh_Kol_Radif floor(10000 − 1500) = 8500. From here on
                    // Mablagh_Kol_Radif is the discounted total.
                    if (Tedad_Radif_Str[Rcount] > 0)
                    {
                        Mablagh = Old_Takhfif_Radif_Megdar_Kala[Rcount] / Tedad_Radif_Str[Rcount];
                        DG["Fi_Ba_Takh", Rcount].Value = Math.Floor(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) - Mablagh).ToString();
                        DG["Fi_Ba_Haz", Rcount].Value = DG["Fi_Ba_Takh", Rcount].Value.ToString();
                        DG["Mablagh_Kol_Radif", Rcount].Value = Math.Floor(double.Parse(DG["Fi_Bed_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[Rcount] - Old_Takhfif_Radif_Megdar_Kala[Rcount]).ToString();
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value.ToString();

                        DG["M_P_AZ_TK_Haz", Rcount].Value = DG["Mablagh_Kol_Radif", Rcount].Value;
                    }

                    // If either second-discount cell is empty, both are set to 0 and the row ends
                    // after the first discount.
                    if (DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value == null || DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value == null)
                    {
                        DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                        continue;
                    }

                    //Mahasebat
                    Mablagh = double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString());
                    // The second discount works on what remains after the first, e.g. 10% of 8500
                    // is 850, leaving 7650.
                    Test_Tkh_R_M = double.Parse(DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value.ToString().Trim().Replace(",", ""));
                    Test_Tkh_R_D = double.Parse(DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value.ToString().Trim());

                    // Unlike the first stage, a second discount with no positive input ends the
                    // row right away.
                    if (Test_Tkh_R_M <= 0 && Test_Tkh_R_D <= 0)
                    {
                        DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                        continue;
                    }
                    // Same amount-versus-percentage detection as the first stage, against the
                    // Old_...2 arrays.
                    if (Test_Tkh_R_M != Old_Takhfif_Radif_Megdar_Kala2[Rcount])
                    {
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Test_Tkh_R_M).ToString();
                        // A second discount at or above the remaining amount is cleared, and the
                        // net falls back to the after-first-discount figure.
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
                        // Here the amount is rounded before it is subtracted, so net and amount
                        // cells agree.
                        double Drsd_Tkh_D = Math.Round(Test_Tkh_R_D * Mablagh / 100);
                        DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = Drsd_Tkh_D;
                        DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value = (Mablagh - Drsd_Tkh_D).ToString();
                    }
                    else
                    {
                        // Neither second input changed: the stored second amount is reapplied and
                        // its percentage re-derived.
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
                    // Remembers the second-stage inputs for change detection on the next pass.
                    Old_Takhfif_Radif_Darsad_Kala2[Rcount] = double.Parse(DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value.ToString().Trim());

                    // Both discounts are folded into the unit price together. Price 4000, quantity
                    // 2.5 and amounts 1500 + 850 give 940 per unit, Fi_Ba_Takh 3060 and
                    // Mablagh_Kol_Radif floor(10000 − 2350) = 7650.
                    if (Tedad_Radif_Str[Rcount] > 0)
                    {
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
                // Invoice cost is spread over the rows only when cost spreading is ticked and
                // THazine_Factor is positive. cmbTyp_Haz picks one of three spreading rules.
                if (chkHaz_Shekan.Checked == true && double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) > 0)
                {
                    // Rule 0 spreads by quantity: cost ÷ total quantity is added to every unit
                    // price. With cost 900 and quantities 2 and 1, each unit gets 300, so the rows
                    // receive 600 and 300.
                    if (cmbTyp_Haz.SelectedIndex == 0)
                    {
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                            Mablagh = Mablagh + Tedad_Radif_Str[Rcount];
                        Mablagh = double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) / Mablagh;
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                        {
                            // The share raises the after-cost price and the row total.
                            // M_P_AZ_TK_Haz becomes the net plus share × quantity.
                            // Mablagh_Khales_Radif set here uses the previous pass's tax and levy
                            // and is overwritten in the tax loop below.
                            DG["Fi_Ba_Haz", Rcount].Value = (Mablagh + double.Parse(DG["Fi_Ba_Takh", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();
                            DG["Mablagh_Kol_Radif", Rcount].Value = (Tedad_Radif_Str[Rcount] * double.Parse(DG["Fi_Ba_Haz", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();

                            DG["M_P_AZ_TK_Haz", Rcount].Value = (double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString().Trim().Replace(",", "")) + Mablagh * Tedad_Radif_Str[Rcount]).ToString();
                            DG["Mablagh_Khales_Radif", Rcount].Value = (double.Parse(DG["M_P_AZ_TK_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) + double.Parse(DG["M_AV_Radf_K", Rcount].Value.ToString())).ToString();
                        }
                    }
                    // Rule 1 gives each row with a positive quantity an equal share, then divides
                    // it by that row's quantity. Cost 900 over quantities 2 and 3 gives 450 per
                    // row, i.e. 225 and 150 per unit.
                    if (cmbTyp_Haz.SelectedIndex == 1)
                    {
                        Mablagh = double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) / Tedad_Radif_Str.Count(t => t > 0);
                        double Sahm_Radif = Mablagh;
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                        {
                            // Rows with zero quantity get no share and are not counted in the
                            // division above.
                            Mablagh = Tedad_Radif_Str[Rcount] > 0 ? Sahm_Radif / Tedad_Radif_Str[Rcount] : 0;
                            DG["Fi_Ba_Haz", Rcount].Value = (Mablagh + double.Parse(DG["Fi_Ba_Takh", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();
                            DG["Mablagh_Kol_Radif", Rcount].Value = (Tedad_Radif_Str[Rcount] * double.Parse(DG["Fi_Ba_Haz", Rcount].Value.ToString().Trim().Replace(",", ""))).ToString();

                            DG["M_P_AZ_TK_Haz", Rcount].Value = (double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString().Trim().Replace(",", "")) + Mablagh * Tedad_Radif_Str[Rcount]).ToString();
                            DG["Mablagh_Khales_Radif", Rcount].Value = (double.Parse(DG["M_P_AZ_TK_Haz", Rcount].Value.ToString().Trim().Replace(",", "")) + double.Parse(DG["M_AV_Radf_K", Rcount].Value.ToString())).ToString();
                        }
                    }
                    // Rule 2 spreads by value, using each row's discounted total as a share of the
                    // sum of all totals.
                    if (cmbTyp_Haz.SelectedIndex == 2)
                    {
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                            Mablagh = Mablagh + double.Parse(DG["Mablagh_Kol_Radif", Rcount].Value.ToString().Trim().Replace(",", ""));
                        for (Rcount = 0; Rcount < DG.Rows.Count; Rcount++)
                        {
                            // Example: totals 6000 and 3000 (sum 9000), cost 900. The first row is
                            // 66.67%, and with quantity 2 that is 33.33% per unit, i.e. 300 per
                            // unit, or 600 for the row.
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
                    // Tax and levy for each row; rows with MO_Az_FO_Kala true get neither, and an
                    // empty cell counts as false.
                    Ftk_Haz = 0;
                    Mablagh = 0;
                    if (Convert.ToBoolean(DG["MO_Az_FO_Kala", Rcount].Value) == false)
                    {
                        // Tax is MA_Radf_K percent of the net after discounts, excluding any cost
                        // share. For example, 9% of 7650 is 688.5.
                        Ftk_Haz = double.Parse(DG["MA_Radf_K", Rcount].Value.ToString().Trim()) * double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString().Replace(",", "").Trim()) / 100;
                        // The running total is floored after every row, so fractions are dropped
                        // row by row. Rows taxed 688.5 and 100.7 give 688, then floor(788.7) =
                        // 788.
                        mpjt = Math.Floor(mpjt + Ftk_Haz);
                        Mablagh = double.Parse(DG["AV_Radf_K", Rcount].Value.ToString().Trim()) * double.Parse(DG["Mablagh_PasAz_Takhfif_Radif", Rcount].Value.ToString().Replace(",", "").Trim()) / 100;
                        amvj = Math.Floor(amvj + Mablagh);
                    }
                    // Row net is the after-cost amount plus tax and levy, floored; M_AV_Radf_K
                    // keeps their floored sum, which the next pass's cost step reads back.
                    DG["Mablagh_Khales_Radif", Rcount].Value = Math.Floor((double.Parse(DG["M_P_AZ_TK_Haz", Rcount].Value.ToString().Replace(",", "").Trim()) + Ftk_Haz + Mablagh)).ToString();
                    DG["M_AV_Radf_K", Rcount].Value = Math.Floor(Ftk_Haz + Mablagh).ToString();
                }

                //Haz_Shekan
                if (dthazine.Rows.Count > 0)
                    mpjt += double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());

                // The tax total already includes the Jam_Mbg_Maliyat_DarAmad value added from
                // dthazine's first row just above; both totals are shown floored.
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


                // While cost spreading is on, the discount and tax boxes cannot be edited.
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

                // Invoice totals come last because they sum the cells written above;
                // Calculate_Factor also runs the marketer commission itself, so it is computed
                // again here.
                Calculate_Factor();

                Mohasebe_Darsad_Forosh_Bazaryab();
            }
            catch (Exception ex)
            {
                // On error, the row being processed has its discounts zeroed so the next pass
                // starts clean. The guard skips this when the failure came after the row loops,
                // once Rcount equals the row count.
                if (Rcount < DG.Rows.Count)
                {
                    DG["Takhfif_Radif_Megdar_Kala", Rcount].Value = "0";
                    DG["Takhfif_Radif_Darsad_Kala", Rcount].Value = "0";
                    DG["Takhfif_Radif_Megdar_Kala2", Rcount].Value = "0";
                    DG["Takhfif_Radif_Darsad_Kala2", Rcount].Value = "0";
                }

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
                // Sums the grid into the invoice totals, applies the cash discount in percentage
                // or amount mode, and derives the payable amount, remainder and amount in words.
                // It then recomputes the marketer commission. Every row cell it sums must hold a
                // number; an empty one throws into the catch.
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


                // An empty grid leaves every total at zero and skips the cash discount and the
                // commission.
                if (DG.Rows.Count <= 0) return;

                //محاسبه زیر فاکتور
                txtKol_Tedad_Asli.Text = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                                          select double.Parse(sum.Cells["V_Asl"].Value.ToString())).Sum().ToString();

                // The sub-quantity total is filled from Tedad, the quantity converted to main
                // units, not from V_Fare.
                txtKol_Tedad_Farei.Text = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                                           select double.Parse(sum.Cells["Tedad"].Value.ToString())).Sum().ToString();

                // Formatted with thousands separators; the commas are stripped again when the
                // total discount is built below.
                TMablagh_Takhfif_RadifHaye_KalaHa.Text = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                                                          select double.Parse(sum.Cells["Takhfif_Radif_Megdar_Kala"].Value.ToString())).Sum().ToString("N0");

                // Sum of the row totals, which after DG_CellEndEdit are after discount and after
                // any cost share.
                Mablagh = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                           select double.Parse(sum.Cells["Mablagh_Kol_Radif"].Value.ToString())).Sum();

                MablaghKhales_Factor = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                                        select double.Parse(sum.Cells["Mablagh_Khales_Radif"].Value.ToString())).Sum();

                txtMablagh_Khales_Radif.Text = Math.Round(MablaghKhales_Factor).ToString();


                txtMablagh_Koll.Text = Math.Round(Mablagh).ToString();

                //محاسبه تخفیف نقدی به صورت درصدی
                if (Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar == "Darsad" && Takhfif_Nagdi_Megdar > 0)
                {
                    // In percentage mode Takhfif_Nagdi_Megdar holds a percentage on entry and is
                    // replaced by the resulting amount. For example, 5 on a net of 200000 becomes
                    // 10000.
                    Mablagh = ((MablaghKhales_Factor * Takhfif_Nagdi_Megdar) / 100);
                    Takhfif_Nagdi_Megdar = Math.Round(Mablagh);
                    txtTakhfif_Nagdi_Megdar_Factor.Text = Math.Round(Mablagh).ToString();
                    Old_Takhfif_Nagdi_Megdar = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                }

                //محاسبه تخفیف نقدی به صورت مقداری
                if (Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar == "Megdar")
                {
                    // In amount mode, a cash discount above the net is rejected and cleared with a
                    // warning.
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
                        // An amount strictly between 0 and the net is shown as a percentage, e.g.
                        // 10000 of 200000 is 5. Old_Takhfif_Nagdi_Darsad changes only when that
                        // percentage has a fractional part.
                        if (Takhfif_Nagdi_Megdar > 0 && Takhfif_Nagdi_Megdar < MablaghKhales_Factor)
                        {
                            Mablagh = (Takhfif_Nagdi_Megdar * 100) / MablaghKhales_Factor;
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
                // Whatever mode ran, it ends as amount mode, so the next call treats
                // Takhfif_Nagdi_Megdar as an amount rather than applying the percentage again.
                Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";

                //محاسبه زیر فاکتور نهایی
                MablaghKhales_Factor -= Takhfif_Nagdi_Megdar;
                // Total discounts are the row discounts plus the cash discount box.
                txtJam_Takhfifat.Text = (double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""))).ToString();
                TCount_Kol_Mablagh2.Text = Math.Round(MablaghKhales_Factor).ToString();

                // Remainder is the payable amount minus what Old_Mablagh_Pardakht_Factor records
                // as already paid.
                TBagimande.Text = Math.Round(MablaghKhales_Factor - Old_Mablagh_Pardakht_Factor).ToString();

                // The payable amount is spelled out in words by Number_To_Harf_class, and the
                // currency word is appended on the next line.
                TCount_Kol_Mablagh3.Text = Number_To_Harf_class.num2str(Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Replace(",", "").Trim())).ToString());
                TCount_Kol_Mablagh3.Text += " ریال";

                //محاسبه پورسانت فروش بازاریاب
                Mohasebe_Darsad_Forosh_Bazaryab();

            }
            catch (Exception exception)
            {
                // On failure Mablagh is zeroed, and the total boxes keep whatever had been written
                // before the error.
                Mablagh = 0;
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

        /// <summary>
        /// The warehouses in the warehouse list, today's date and the next number; a saved waste
        /// invoice (ID_tbl_Z1 not 0) is read back with its lines, a new one starts with one blank
        /// line in the chosen warehouse.
        /// </summary>
        private void frmFactor_Zayeat_Load(object sender, EventArgs e)
        {
            try
            {
                // Warehouses are listed in ID order; the combo's value is ID_tbl_Anbar and its
                // text is the name.
                cmbAnbar.DataSource = anbar_class.select("select ID_tbl_Anbar,Name_Anbar from tbl_Anbar order by ID_tbl_Anbar");
                cmbAnbar.DisplayMember = "Name_Anbar";
                cmbAnbar.ValueMember = "ID_tbl_Anbar";
                // Today's date in the Shamsi calendar.
                txtDate_Factor.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                txtID_tbl_TarafHesab.Text = txtID_tbl_TarafHesab_Bzy.Text = "0";
                // A new number is proposed even when a saved invoice is opened; the saved N_Z
                // overwrites it further down.
                Create_Number_Factor();
                // ID_tbl_Z1 of 0 means a new invoice: one row whose warehouse is the one currently
                // shown, without recalculation.
                if (ID_tbl_Z1 == 0)
                {
                    Factor_Grid.Add_Row(DG);
                    DG["Name_Anbar", 0].Value = cmbAnbar.Text;
                    return;
                }
                // A left join is used, so a header without a counterparty still loads with an
                // empty name. An unknown ID leaves no row, and Rows[0] throws into the catch.
                dtSearch = factor_Zayeat_class.select("select tbl_Z.*,Name_TarafHesab,Code_TarafHesab from tbl_Z left join tbl_TarafHesab on tbl_Z.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab where ID_tbl_Z=" + ID_tbl_Z1);
                // The counterparty name is also published in GlobalVars.Global_Name_Hesab_Sarfasl.
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab_Factor.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                txtID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                txtDev_Code_TarafHesab.Text = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                cmbNumber_Factor.Text = dtSearch.Rows[0]["N_Z"].ToString();
                txtDate_Factor.Text = dtSearch.Rows[0]["Dt_Z"].ToString();
                // Prefixing "0" makes a NULL or empty ID_tbl_S1 parse as 0, while "57" becomes
                // "057", i.e. 57.
                Variable_ID_tbl_S1 = long.Parse("0" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                // A copy of the loaded header is kept in dt_Old_Update.
                dt_Old_Update = dtSearch.Copy();
                // Lines are selected by invoice ID and type tbl_Z, in insertion order. The inner
                // join on tbl_Kala leaves out lines whose good no longer exists.
                dtOld_Factor = factor_Zayeat_class.select(@"select tbl_F_Aglm.*,Name_Kala,Name_Anbar,Vahede_Name from tbl_F_Aglm
                    inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala left join tbl_Anbar on tbl_F_Aglm.ID_tbl_Anbar=tbl_Anbar.ID_tbl_Anbar
                    left join tblVahede_Kala on tbl_F_Aglm.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                    where Type_tbl_F=N'tbl_Z' and ID_tbl_F=" + ID_tbl_Z1 + " order by ID_tbl_F_Aglm");
                foreach (DataRow Line in dtOld_Factor.Rows)
                {
                    Factor_Grid.Add_Row(DG);
                    int r = DG.Rows.Count - 1;
                    // Only these columns are copied; the rest come from DG_CellEndEdit. Decimal
                    // values go through double so a value stored as 2.500 shows as 2.5.
                    foreach (string clm in new[] { "ID_tbl_F_Aglm", "ID_tbl_Kala", "Name_Kala", "ID_tbl_Anbar", "Name_Anbar", "ID_tblVahede_Kala", "Vahede_Name", "V_Asl", "V_Fare", "Tedad", "Fi_Bed_Haz", "MA_Radf_K", "AV_Radf_K" })
                        DG[clm, r].Value = Line[clm] is decimal ? ((double)(decimal)Line[clm]).ToString() : Line[clm].ToString();
                    // The warehouse combo follows each line and ends on the last line's warehouse.
                    cmbAnbar.SelectedValue = Convert.ToInt32(Line["ID_tbl_Anbar"]);
                }
                // Recalculates the loaded rows, which also rebuilds Tedad_Radif_Str and the Old_*
                // discount arrays.
                DG_CellEndEdit(null, null);
                // Set after the recalculation, because DG_CellEndEdit always marks the invoice
                // unsaved.
                Save_Final_Factor = "Is_Saved";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Saves the waste invoice after the first commit's checks: the tbl_Z header (a new one, or
        /// the one opened updated) and its lines in tbl_F_Aglm (Type_tbl_F "tbl_Z"), in one
        /// transaction.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Recalculation runs first so Tedad_Radif_Str and the total boxes reflect the grid
                // exactly as it is saved.
                DG_CellEndEdit(null, null);
                if (!Check_TextBoxs() || !Check_Factor()) return;
                string[] Now_Time = { Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now), DateTime.Now.ToString("HH:mm:ss") };
                // The user ID is taken from the first row of the permissions table.
                int ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                factor_Zayeat_class._ID_tbl_Z = ID_tbl_Z1;
                factor_Zayeat_class._Type_tbl_F = "tbl_Z";
                factor_Zayeat_class._N_Z = long.Parse(cmbNumber_Factor.Text.Trim());
                factor_Zayeat_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                factor_Zayeat_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                factor_Zayeat_class._JM_Z = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                factor_Zayeat_class._JAv_Z = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                // Both the total and the balance fields get the payable amount shown in
                // TCount_Kol_Mablagh2.
                factor_Zayeat_class._J_Z = factor_Zayeat_class._BG_Z = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                factor_Zayeat_class._J_Tedad_Asl_Z = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Zayeat_class._J_Tedad_Fare_Z = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                // The description and the three reference-number fields are saved empty.
                factor_Zayeat_class._Dc_Z = factor_Zayeat_class._Sh_Sofa = factor_Zayeat_class._Sh_R_Anb = factor_Zayeat_class._Sh_F_Taraf = "";
                factor_Zayeat_class._Dt_Z = factor_Zayeat_class._Dt_Sar_Z = txtDate_Factor.Text;
                // Creation and last-update stamps get the same current date and time.
                factor_Zayeat_class._Dt_C_Z = factor_Zayeat_class._Dt_Up = Now_Time[0];
                factor_Zayeat_class._Tm_C_Z = factor_Zayeat_class._Tm_Up = Now_Time[1];
                factor_Zayeat_class._Haz_Shekan = chkHaz_Shekan.Checked;
                // The print-status field is set to a text meaning not yet printed.
                factor_Zayeat_class._IS_PR = "چاپ نشده";
                factor_Zayeat_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                factor_Zayeat_class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                factor_Zayeat_class._ID_tbl_Users = factor_Zayeat_class._ID_tbl_Users_Up = ID_tbl_Users;
                // A new invoice is inserted, and its ID is read back inside the same transaction
                // as the highest ID_tbl_Z created by this user.
                if (ID_tbl_Z1 == 0)
                {
                    if (!factor_Zayeat_class.Insert_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
                    dtSearch = factor_Zayeat_class.select_Taransaction("select max(ID_tbl_Z) as ID_tbl_Z from tbl_Z where ID_tbl_Users=" + ID_tbl_Users);
                    factor_Zayeat_class._ID_tbl_Z = long.Parse(dtSearch.Rows[0]["ID_tbl_Z"].ToString());
                }
                else if (!factor_Zayeat_class.Update_Taransaction() || !factor_Zayeat_class.Update_LastUp_Taransaction())
                    throw new Exception(".ذخیره فاکتور انجام نشد");
                // Lines are replaced, not merged: all tbl_F_Aglm rows of this invoice ID and type
                // are deleted, then each grid row is inserted.
                Aglam_Factor_class._ID_tbl_F = factor_Zayeat_class._ID_tbl_Z;
                Aglam_Factor_class._Type_tbl_F = "tbl_Z";
                if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
                for (int i = 0; i < DG.Rows.Count; i++)
                {
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", i].Value.ToString());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DG["ID_tbl_Anbar", i].Value.ToString());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG["ID_tblVahede_Kala", i].Value.ToString());
                    // Quantity comes from Tedad_Radif_Str, the value computed by the
                    // recalculation, not from the Tedad cell text.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    Aglam_Factor_class._V_Asl = Factor_Grid.Cell_Double(DG, "V_Asl", i);
                    Aglam_Factor_class._V_Fare = Factor_Grid.Cell_Double(DG, "V_Fare", i);
                    Aglam_Factor_class._Fi_Bed_Haz = Factor_Grid.Cell_Double(DG, "Fi_Bed_Haz", i);
                    Aglam_Factor_class._Fi_Ba_Takh = Factor_Grid.Cell_Double(DG, "Fi_Ba_Takh", i);
                    Aglam_Factor_class._Fi_Ba_Haz = Factor_Grid.Cell_Double(DG, "Fi_Ba_Haz", i);
                    Aglam_Factor_class._M_T_Radf_K = Factor_Grid.Cell_Double(DG, "Takhfif_Radif_Megdar_Kala", i);
                    Aglam_Factor_class._D_T_Radf_K = Factor_Grid.Cell_Double(DG, "Takhfif_Radif_Darsad_Kala", i);
                    Aglam_Factor_class._MA_Radf_K = Factor_Grid.Cell_Double(DG, "MA_Radf_K", i);
                    Aglam_Factor_class._AV_Radf_K = Factor_Grid.Cell_Double(DG, "AV_Radf_K", i);
                    Aglam_Factor_class._M_AV_Radf_K = Factor_Grid.Cell_Double(DG, "M_AV_Radf_K", i);
                    Aglam_Factor_class._M_KHLS = Factor_Grid.Cell_Double(DG, "Mablagh_Khales_Radif", i);
                    if (!Aglam_Factor_class.Insert_Taransaction()) throw new Exception(".ذخیره ردیف فاکتور انجام نشد");
                }
                // The shared DataAccessLayer.objTrans is committed only after the header and every
                // line succeeded, then disposed and cleared.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                // Remembering the ID makes a later save update this invoice instead of inserting
                // another.
                ID_tbl_Z1 = factor_Zayeat_class._ID_tbl_Z;
                // The stored update stamps are read back into dt_Old_Update.
                dt_Old_Update = factor_Zayeat_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Z where ID_tbl_Z=" + ID_tbl_Z1);
                Save_Final_Factor = "Is_Saved";
                LState.Text = "فاکتور ضایعات ثبت گردید.";
            }
            catch (Exception ex)
            {
                // Any failure rolls back the shared transaction if one is open, so neither header
                // nor lines are partly written.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                // The connection is closed after both success and failure.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
