/*
 * Registers a new party account for the return-from-sale form and recomputes the invoice totals
 * from the grid rows. Save_TarafHesab refuses a name already used in tbl_TarafHesab or
 * tbl_Sarfasl, picks the next free code starting at 1000, saves the account and copies its new ID
 * into txtID_tbl_TarafHesab, where "0" means failure. Calculate_Factor sums the DgFactor columns,
 * applies the cash discount in percent or amount mode, and fills the total, remaining and in-words
 * text boxes. It then calls Mohasebe_Darsad_Forosh_Bazaryab. Both methods share dtSearch, Mablagh
 * and the discount fields with the rest of the form.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using DorlaRex;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {

         /// <summary>
         /// Returns true only after every check passes and the saved row's ID has been read back.
         /// Each failed check shows a warning, selects the name text and returns false.
         /// </summary>
         private bool Save_TarafHesab()
        {
            try
            {
                // Doubling each single quote keeps the typed name inside the N'...' literal, so a
                // name such as O'Neil still matches.
                dtSearch = Tarafhesab_class.select("select Name_TarafHesab from tbl_TarafHesab where Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "نام طرف حساب قبلا در سیستم به ثبت رسیده است، از لیست طرف حساب ها انتخاب نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // A party name may not repeat an account heading name either; the warning includes
                // the heading's code from the first matching row.
                dtSearch = Tarafhesab_class.select("select Code_Hesab_Sarfasl from tbl_Sarfasl where Name_Hesab_Sarfasl=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " نام طرف حساب قبلا در سرفصل های حسابداری با کد " + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString() + " به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // Builds a candidate code as MAX(Code_TarafHesab)+1 and repeats while that code is
                // found. On an empty table MAX gives NULL, which reads as "", so the first code is
                // 1000.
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

                // Codes above 999999999999999 (fifteen nines) are refused, matching the 1000 to
                // 999999999999999 range stated in the warning.
                if (long.Parse(txtDev_Code_TarafHesab.Text.Trim()) > 999999999999999)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "کد تولید شده برای طرف حساب به حداکثر مقدار خودش رسیده است. محدوده کد طرف حساب 1000 - 999999999999999", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                dtSearch = Tarafhesab_class.select("select Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=" + long.Parse(txtDev_Code_TarafHesab.Text.Trim()));
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طرف حساب قبلا در سیستم به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The account is saved with the type string "Tamin_Konande". A false result from
                // the save ends the method without a message here.
                if (Tarafhesab_class.Save_TarafHesab(cmbTarafHesab_Factor.Text.Trim(), long.Parse(txtDev_Code_TarafHesab.Text.Trim()), "Tamin_Konande") == false) return false;

                // The new row is found again by name, which the earlier checks kept unique. If no
                // row comes back, Rows[0] throws and the catch block sets the ID to "0".
                dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_TarafHesab where 
                                                            Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                txtID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();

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
                // Resetting the ID to "0" lets callers see the failure the same way as the
                // empty-ID check above.
                txtID_tbl_TarafHesab.Text = "0";
                LState.Text = "خطا در ثبت طرف حساب فاکتور.";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// محاسبه فاکتور 
        /// </summary>
        private void Calculate_Factor()
        {
            // Any unparsable or null grid cell makes double.Parse throw; the catch then zeroes
            // Mablagh and shows the message, leaving the text boxes reset or partly filled.
            try
            {
                // Any recalculation marks the invoice as not saved.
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


                // An empty grid leaves every total at the "0" just written and skips the discount
                // and commission steps.
                if (DgFactor.Rows.Count <= 0) return;

                //محاسبه زیر فاکتور
                txtKol_Tedad_Asli.Text = (from System.Windows.Forms.DataGridViewRow sum in DgFactor.Rows
                                          select double.Parse(sum.Cells["V_Asl"].Value.ToString())).Sum().ToString();

                txtKol_Tedad_Farei.Text = (from System.Windows.Forms.DataGridViewRow sum in DgFactor.Rows
                                           select double.Parse(sum.Cells["Tedad"].Value.ToString())).Sum().ToString();

                // This sum is formatted with thousands separators, so it is read back later with
                // commas removed.
                TMablagh_Takhfif_RadifHaye_KalaHa.Text = (from System.Windows.Forms.DataGridViewRow sum in DgFactor.Rows
                                                          select double.Parse(sum.Cells["Takhfif_Radif_Megdar_Kala"].Value.ToString())).Sum().ToString("N0");

                // Mablagh first holds the gross sum of row totals, then is reused below for the
                // discount amount or percentage.
                Mablagh = (from System.Windows.Forms.DataGridViewRow sum in DgFactor.Rows
                           select double.Parse(sum.Cells["Mablagh_Kol_Radif"].Value.ToString())).Sum();

                MablaghKhales_Factor = (from System.Windows.Forms.DataGridViewRow sum in DgFactor.Rows
                                        select double.Parse(sum.Cells["Mablagh_Khales_Radif"].Value.ToString())).Sum();

                txtMablagh_Khales_Radif.Text = Math.Round(MablaghKhales_Factor).ToString();


                txtMablagh_Koll.Text = Math.Round(Mablagh).ToString();

                //محاسبه تخفیف نقدی به صورت درصدی
                if (Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar == "Darsad" && Takhfif_Nagdi_Megdar > 0)
                {
                    // In percent mode Takhfif_Nagdi_Megdar holds the percentage on entry and is
                    // replaced by the rounded amount, for example net 2,000,000 at 5 gives
                    // 100,000.
                    Mablagh = ((MablaghKhales_Factor * Takhfif_Nagdi_Megdar) / 100);
                    Takhfif_Nagdi_Megdar = Math.Round(Mablagh);
                    txtTakhfif_Nagdi_Megdar_Factor.Text = Math.Round(Mablagh).ToString();
                    Old_Takhfif_Nagdi_Megdar = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                }

                //محاسبه تخفیف نقدی به صورت مقداری
                if (Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar == "Megdar")
                {
                    // A fixed discount larger than the net total is cleared to zero in both boxes,
                    // and the mode is blanked before the warning.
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
                        // The percentage is shown only when the amount lies strictly between 0 and
                        // the net total; an amount equal to the net leaves the percent box as it
                        // was.
                        if (Takhfif_Nagdi_Megdar > 0 && Takhfif_Nagdi_Megdar < MablaghKhales_Factor)
                        {
                            Mablagh = (Takhfif_Nagdi_Megdar * 100) / MablaghKhales_Factor;
                            // The text form of the percentage is cut at '/' and at most two digits
                            // after it are kept, for example "12/345" becomes "12/34".
                            // Old_Takhfif_Nagdi_Darsad is updated only when a '/' part exists.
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
                // After either branch the mode becomes "Megdar", so a percentage already turned
                // into an amount is not applied again on the next recalculation.
                Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";

                //محاسبه زیر فاکتور نهایی
                MablaghKhales_Factor -= Takhfif_Nagdi_Megdar;
                // Total discounts are the row discounts plus the cash discount amount from its
                // text box.
                txtJam_Takhfifat.Text = (double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""))).ToString();
                TCount_Kol_Mablagh2.Text = Math.Round(MablaghKhales_Factor).ToString();

                // The remaining balance is the net after cash discount minus
                // Old_Mablagh_Pardakht_Factor, for example 1,900,000 − 500,000 = 1,400,000.
                TBagimande.Text = Math.Round(MablaghKhales_Factor - Old_Mablagh_Pardakht_Factor).ToString();

                // The rounded net total is converted to words and followed by the currency word.
                TCount_Kol_Mablagh3.Text = Number_To_Harf_class.num2str(Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Replace(",", "").Trim())).ToString());
                TCount_Kol_Mablagh3.Text += " ریال";

                //محاسبه پورسانت فروش بازاریاب
                Mohasebe_Darsad_Forosh_Bazaryab();

            }
            catch (Exception exception)
            {
                Mablagh = 0;
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

    }
}
