using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Factor_Forosh : Form
    {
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
                Factor_Grid.Show_Kala_Information(ID_tbl_Kala, ID_tbl_Anbar, "frmPish_Factor_Forosh", T1, T2, T3, T4, T5, T6, T7);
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
 
                 // The list is bound per cell because each item has its own units.
                 DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)DG.Rows[Row_Index].Cells["Vahede_Name"];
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
                 DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)DG.Rows[Row_Index].Cells["Name_Anbar"];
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

                //محاسبه پورسانت فروش بازاریاب
                Mohasebe_Darsad_Forosh_Bazaryab();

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
        /// Stores each line's price as the item's last sale price: the price goes to the main or
        /// the secondary unit's price, by the unit the line was sold in; the other one stays.
        /// </summary>
        private void Update_Last_Price_Forosh_Kala()
        {
            try
            {
                for (int r = 0; r < DG.Rows.Count; r++)
                {
                    kala_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", r].Value.ToString().Trim());
                    dtSearch = kala_class.select("select Price_Forosh_Kala,Price_Forosh_Kala_Farei from tbl_Kala where ID_tbl_Kala=" + kala_class._ID_tbl_Kala);
                    if (dtSearch.Rows.Count == 0) continue;
                    kala_class._Price_Forosh_Kala = double.Parse(dtSearch.Rows[0]["Price_Forosh_Kala"].ToString());
                    kala_class._Price_Forosh_Kala_Farei = double.Parse(dtSearch.Rows[0]["Price_Forosh_Kala_Farei"].ToString());
                    dtSearch = kala_class.select("select top(1) Vahede_Name from tbl_Zarayeb inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala where ID_tbl_Kala=" + kala_class._ID_tbl_Kala);
                    double Fi = double.Parse(DG["Fi_Bed_Haz", r].Value.ToString().Trim().Replace(",", ""));
                    if (dtSearch.Rows.Count == 0 || DG["Vahede_Name", r].Value.ToString() == dtSearch.Rows[0]["Vahede_Name"].ToString())
                        kala_class._Price_Forosh_Kala = Fi;
                    else
                        kala_class._Price_Forosh_Kala_Farei = Fi;
                    kala_class.Update_Last_Price_Forosh_Kala();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

         /// <summary>
         /// Registers the typed name as a new counterparty and puts its generated code in
         /// txtDev_Code_TarafHesab and its ID in txtID_tbl_TarafHesab. It returns false, and keeps
         /// the name selected for correction, on any rejection.
         /// </summary>
         private bool Save_TarafHesab()
        {
            try
            {
                // The name must not already be a counterparty. Quotes are doubled so a name
                // containing ' still forms a valid literal.
                dtSearch = Tarafhesab_class.select("select Name_TarafHesab from tbl_TarafHesab where Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "نام طرف حساب قبلا در سیستم به ثبت رسیده است، از لیست طرف حساب ها انتخاب نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The name must also not already exist as an accounting heading. The message shows
                // that heading's code.
                dtSearch = Tarafhesab_class.select("select Code_Hesab_Sarfasl from tbl_Sarfasl where Name_Hesab_Sarfasl=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " نام طرف حساب قبلا در سرفصل های حسابداری با کد " + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString() + " به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The new code is the highest existing code plus one, or 1000 when the table is
                // empty. The loop repeats only while the chosen code is already in use.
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

                // Codes must stay within 1000 to 999999999999999. Past the top of that range the
                // save is refused rather than issuing a longer code.
                if (long.Parse(txtDev_Code_TarafHesab.Text.Trim()) > 999999999999999)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "کد تولید شده برای طرف حساب به حداکثر مقدار خودش رسیده است. محدوده کد طرف حساب 1000 - 999999999999999", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The code is checked once more through Tarafhesab_class right before saving.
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

                // The ID is found by name. This relies on the uniqueness check above, so the first
                // row is the record just saved.
                dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_TarafHesab where 
                                                            Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                txtID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();

                // An empty ID or 0 means the save did not produce a usable record. The ID is left
                // at "0" so callers see no counterparty.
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
                // On any exception the ID falls back to "0", the same value used for a failed
                // save.
                txtID_tbl_TarafHesab.Text = "0";
                LState.Text = "خطا در ثبت طرف حساب فاکتور.";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

         /// <summary>
         /// Computes the salesperson's commission on the invoice total. It is 0 when there is no
         /// salesperson, the total is not positive, commission is off (State_Pors), or the
         /// calculation type is 1.
         /// </summary>
         void Mohasebe_Darsad_Forosh_Bazaryab()
         {
             try
             {
                 txtPorsant_Bzy.Text = "0";
                 if (txtID_tbl_TarafHesab_Bzy.Text.Trim() == "" || txtID_tbl_TarafHesab_Bzy.Text.Trim() == "0" || long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) == 0)
                     return;
                 bool FlagSagf = false;
                 double Result = 0;
                 double Porsant_Bzyab = 0;
                 // The total is shown with thousands separators, which are removed before parsing.
                 Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                 if (Mablagh <= 0)
                 {
                     txtPorsant_Bzy.Text = "0";
                     return;
                 }
                 dtSearch = Tarafhesab_class.select(
                                     @"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,Type_Mohasebe_Porsant_Bzy,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()));
                 if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString())) return;
                 if (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 1)
                     return;
 
                 // Tier 2 is tested before tier 1. Each tier covers totals above its lower bound
                 // (A) up to and including its upper bound (T). Tier 1 is used only when tier 2
                 // does not match.
                 if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                 {
                     if (Mablagh > (double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString())) && Mablagh <= (double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString())))
                     {
                         // The percentage is applied to the total and rounded. For example,
                         // 1,000,000 at 2 gives 20,000.
                         Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()))) / 100;
                         Porsant_Bzyab += Math.Round(Result);
                         FlagSagf = true;
                     }
                     else
                     {
                         if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                         {
                             if (Mablagh > (double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())) && Mablagh <= (double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString())))
                             {
                                 Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()))) / 100;
                                 Porsant_Bzyab += Math.Round(Result);
                                 FlagSagf = true;
                             }
                         }
                     }
                 }
                 else
                 {
                     if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                     {
                         if (Mablagh > (double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())) && Mablagh <= (double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString())))
                         {
                             Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()))) / 100;
                             Porsant_Bzyab += Math.Round(Result);
                             FlagSagf = true;
                         }
                     }
                 }
                 // A total above tier 2's upper bound still earns tier 2's percentage, but only
                 // when tier 2 is enabled and no tier has matched yet.
                 if (!FlagSagf && Mablagh > (double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString())) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                 {
                     Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()))) / 100;
                     Porsant_Bzyab += Math.Round(Result);
                     FlagSagf = true;
                 }
                 // The bonus is reset on every run so that an earlier invoice's bonus is not
                 // carried over. It is stored on factor_Forosh_class as well as being added to the
                 // commission.
                 factor_Forosh_class._Pdsh_Bzy = 0;
                 if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                 {
                     // The fixed bonus (Mblgh_PAD_Bzy) applies only to totals above tier 2's upper
                     // bound, whether or not tier 2 itself is enabled.
                     if (Mablagh > (double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString())))
                     {
                         factor_Forosh_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                     }
                 }
                 Porsant_Bzyab += factor_Forosh_class._Pdsh_Bzy;
                 txtPorsant_Bzy.Text = Porsant_Bzyab.ToString();
             }
             catch (Exception ex)
             {
                 // On any failure the commission shows 0 rather than a partial amount.
                 txtPorsant_Bzy.Text = "0";
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }

        /// <summary>
        /// Checks that, for each row, the total quantity of that item in that warehouse on the
        /// invoice is covered by stock. The check runs first up to the invoice date and then over
        /// the whole fiscal year. The method returns false at the first refused or cancelled row.
        /// It relies on Check_Factor having already filled ID_tbl_Anbar for every row.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber()
        {
            try
            {
                // The row cursor is a field shared with Check_Factor, so it must be reset before
                // the loop starts.
                this.i = 0;
                while (this.i < this.DG.Rows.Count)
                {
                    double totalQuantity = 0.0;
                    string editedRowIds = "";
                    // Every row with the same item and warehouse as row i is summed. Duplicates
                    // are therefore checked against stock as one total, and that total is
                    // rechecked once for each duplicate row.
                    for (int index = 0; index < this.DG.Rows.Count; ++index)
                    {
                        if (long.Parse(this.DG["ID_tbl_Kala", index].Value.ToString().Trim()) == long.Parse(this.DG["ID_tbl_Kala", this.i].Value.ToString().Trim()) && int.Parse(this.DG["ID_tbl_Anbar", index].Value.ToString().Trim()) == int.Parse(this.DG["ID_tbl_Anbar", this.i].Value.ToString().Trim()))
                        {
                            // When an old invoice is loaded and the date check between the new
                            // invoice date and its stored Dt_F is false, the row's full quantity
                            // counts against stock. The edited row ids are collected so the
                            // year-wide procedure can handle those rows itself. Otherwise each
                            // saved row adds only its change in quantity.
                            if (this.dtOld_Factor.Rows.Count > 0 && !this.Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(this.txtDate_Factor.Text, this.dtOld_Factor.Rows[0]["Dt_F"].ToString()))
                            {
                                totalQuantity += this.Tedad_Radif_Str[index];
                                // The comma goes in before the id and only once the list is
                                // non-empty. A row whose id is skipped therefore never leaves a
                                // leading or doubled comma. For example, ids 12 and 15 give
                                // "12,15".
                                if (index > 0 && editedRowIds.Length > 0 && long.Parse(this.DG["ID_tbl_F_Aglm", index].Value.ToString().Trim()) > 0L && this.Save_Factor_For_Suspending == "no")
                                    editedRowIds += ",";
                                if (long.Parse(this.DG["ID_tbl_F_Aglm", index].Value.ToString().Trim()) > 0L && this.Save_Factor_For_Suspending == "no")
                                    editedRowIds += this.DG["ID_tbl_F_Aglm", index].Value.ToString();
                            }
                            else if (ID_FF1 > 0 && long.Parse(this.DG["ID_tbl_F_Aglm", index].Value.ToString().Trim()) > 0L && this.Save_Factor_For_Suspending == "no")
                            {
                                // Rows already saved on the invoice are compared with their stored
                                // Tedad, so only the difference affects stock (the pro-forma's own
                                // rows move no stock and count in full). For example, stored 10
                                // and now 14 adds 4, and stored 10 and now 6 subtracts 4.
                                this.dtSearch1 = this.Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(this.DG["ID_tbl_F_Aglm", index].Value.ToString().Trim()).ToString());
                                if (this.Tedad_Radif_Str[index] > double.Parse(this.dtSearch1.Rows[0]["Tedad"].ToString()))
                                {
                                    totalQuantity += this.Tedad_Radif_Str[index] - double.Parse(this.dtSearch1.Rows[0]["Tedad"].ToString());
                                }
                                else
                                {
                                    if (this.Tedad_Radif_Str[index] < double.Parse(this.dtSearch1.Rows[0]["Tedad"].ToString()))
                                        totalQuantity -= double.Parse(this.dtSearch1.Rows[0]["Tedad"].ToString()) - this.Tedad_Radif_Str[index];
                                }
                            }
                            else
                                totalQuantity += this.Tedad_Radif_Str[index];
                        }
                    }
                    string dateRange = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + this.txtDate_Factor.Text.Replace("'", "''") + "'";
                    // This is the stock from the start of the fiscal year up to the invoice date.
                    // The date range and the caller tag are packed into one string separated by
                    // '@'.
                    this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(this.DG["ID_tbl_Kala", this.i].Value.ToString().Trim()), int.Parse(this.DG["ID_tbl_Anbar", this.i].Value.ToString().Trim()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", dateRange + "@frmFactor_Forosh");
                    bool skipYearCheck = false;
                    // When the chkIsHavale box is checked, any shortfall is refused. Otherwise the
                    // item's Alw_To_Mnus flag decides between refusing and asking.
                    if (totalQuantity > double.Parse(this.dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        string message;
                        if (this.chkIsHavale.Checked)
                        {
                            message = " موجودی کالای " + this.DG["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                            message = message + " تا تاریخ فاکتور جاری : " + this.txtDate_Factor.Text + Environment.NewLine;
                            message = message + " جهت فروش و خروج از انبار کمتر می باشد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (!Convert.ToBoolean(this.dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            message = " موجودی کالای " + this.DG["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                            message = message + " تا تاریخ فاکتور جاری : " + this.txtDate_Factor.Text + Environment.NewLine;
                            message = message + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        message = " موجودی کالای " + this.DG["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                        message = message + " تا تاریخ فاکتور جاری : " + this.txtDate_Factor.Text + Environment.NewLine;
                        message = message + "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                        message = message + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                        DialogResult dialogResult = FarsiMessageBox.MsgBox.ShowMessage(0, message, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // A Yes result stops validation with false and a No result continues. The
                        // button captions are passed to FarsiMessageBox, so the meaning of each
                        // result depends on how that class maps them. Any other result leaves
                        // skipYearCheck false, so the year-wide check still runs.
                        if (dialogResult == DialogResult.Yes)
                            return false;
                        if (dialogResult == DialogResult.No)
                            skipYearCheck = true;
                    }
                    if (!skipYearCheck)
                    {
                        // The second check runs over the whole fiscal year, so that a sale cannot
                        // make stock negative for a later date in the year.
                        string yearRange = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + ClassLayer.GlobalVars.Global_EndDate_SalMaly + "'";
                        // When the invoice has saved rows, Mnd_Kala_WhenEdit gets their ids so
                        // that stock counts them correctly while the edit is checked. Otherwise
                        // the plain year-wide balance is used.
                        this.dtSearch = !(editedRowIds.Length > 0) ? ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(this.DG["ID_tbl_Kala", this.i].Value.ToString().Trim()), int.Parse(this.DG["ID_tbl_Anbar", this.i].Value.ToString().Trim()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", yearRange + "@frmFactor_Forosh") : ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_WhenEdit("Proc_Mnd_Kala_WhenEdit1", editedRowIds, "tbl_FF", long.Parse(this.DG["ID_tbl_Kala", this.i].Value.ToString().Trim()), int.Parse(this.DG["ID_tbl_Anbar", this.i].Value.ToString().Trim()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", yearRange + "@frmFactor_Forosh");
                        if (totalQuantity > double.Parse(this.dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            string message;
                            if (this.chkIsHavale.Checked)
                            {
                                message = " موجودی کالای " + this.DG["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                                message = message + "در حالت کلی" + Environment.NewLine;
                                message = message + " جهت فروش و خروج از انبار کمتر می باشد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (!Convert.ToBoolean(this.dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                message = " موجودی کالای " + this.DG["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                                message = message + "در حالت کلی" + Environment.NewLine;
                                message = message + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            message = " موجودی کالای " + this.DG["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                            message = message + "در حالت کلی" + Environment.NewLine;
                            message = message + "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                            message = message + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult dialogResult = FarsiMessageBox.MsgBox.ShowMessage(0, message, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (dialogResult == DialogResult.Yes)
                                return false;
                        }
                    }
                    ++this.i;
                }
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Stock check by receipt and issue documents (the chkMnd_Kala_From_Rasid_Havale
        /// setting): for each item and store the quantity on the invoice is set against the
        /// Proc_Mnd_Kala1 balance up to the invoice date, then over the whole fiscal year. A
        /// shortfall stops the save unless the item may go negative and the user goes on.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1()
        {
            try
            {
                for (int q = 0; q < DG.Rows.Count; q++)
                {
                    double Tedad_Kol = 0;
                    for (int z = 0; z < DG.Rows.Count; z++)
                        if (DG["ID_tbl_Kala", z].Value.ToString().Trim() == DG["ID_tbl_Kala", q].Value.ToString().Trim()
                            && DG["ID_tbl_Anbar", z].Value.ToString().Trim() == DG["ID_tbl_Anbar", q].Value.ToString().Trim())
                            Tedad_Kol += Tedad_Radif_Str[z];
                    string[] Ranges = { "'" + Global_BeginDate_SalMaly + "' AND '" + txtDate_Factor.Text.Replace("'", "''") + "'", "'" + Global_BeginDate_SalMaly + "' AND '" + Global_EndDate_SalMaly + "'" };
                    string[] Titles = { " تا تاریخ فاکتور جاری : " + txtDate_Factor.Text, " در حالت کلی " };
                    for (int k = 0; k < 2; k++)
                    {
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(DG["ID_tbl_Kala", q].Value.ToString().Trim()), int.Parse(DG["ID_tbl_Anbar", q].Value.ToString().Trim()), Global_ID_tbl_SalMaly, "One_To_Date", Ranges[k] + "@frmFactor_Forosh");
                        if (Tedad_Kol <= double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString())) continue;
                        string S = " موجودی کالای " + DG["Name_Kala", q].Value.ToString().Trim() + Environment.NewLine + Titles[k] + Environment.NewLine;
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            MsgBox.ShowMessage(0, S + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (MsgBox.ShowMessage(0, S + "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine + "آیا مایل به ادامه عملیات می باشید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                            return false;
                        break;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Warns when a row's discounted unit price (Fi_Ba_Takh) is below the item's stored
        /// sub-unit purchase price. If Fo_Payn_Kh_No is true the save is blocked outright;
        /// otherwise the user is asked, and Yes stops the save.
        /// </summary>
        private bool Check_Gimat_Forosh_Az_Kharid_Payin_Ast()
        {
            try
            {
                for (int i = 0; i < DG.Rows.Count; i++)
                {
                    // One lookup per row; an item ID missing from tbl_Kala makes Rows[0] throw and
                    // the catch returns false.
                    dtSearch = Aglam_Factor_class.select(@"select Fo_Payn_Kh_No,Price_Kharid_Kala,Price_Kharid_Kala_Farei
                                                         from tbl_Kala  
                                                         where ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                    if (double.Parse(dtSearch.Rows[0]["Price_Kharid_Kala_Farei"].ToString()) > double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", "")))
                    {
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Fo_Payn_Kh_No"].ToString()))
                        {
                            MsgBox.ShowMessage(0, "در ردیف شماره  " + (i + 1).ToString() + " قیمت فروش کالا از قیمت خرید کالا کوچکتر وارد شده است و کالا اجازه این عملیات را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        DialogResult DR = MsgBox.ShowMessage(0, "در ردیف شماره  " + (i + 1).ToString() + " قیمت فروش کالا از قیمت خرید کالا کوچکتر وارد شده است. آیا مایل به ادامه عملیات می باشید؟", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (DR == DialogResult.Yes)
                            return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Always returns true; the catch is never reached.
        /// </summary>
        private bool Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Locks (false) or unlocks (true) the pro-forma for editing; a locked form counts as
        /// saved. Starting a new pro-forma and leaving stay available.
        /// </summary>
        void Change_Enable_tools(bool var)
        {
            Save_Final_Factor = var ? "Not_Saved" : "Is_Saved";
            foreach (Control ctl in Controls) ctl.Enabled = var;
            btnNew.Enabled = true;
            btnBack.Enabled = true;
            LState.Enabled = true;
        }

        /// <summary>
        /// Posts the marketer's commission for the invoice made from this pro-forma, on the
        /// invoice's voucher.
        /// </summary>
        bool Sabat_Darsad_Forosh_Bazaryab(string N_F)
        {
            return Sabat_Darsad_Forosh_Bazaryab(ID_tbl_S1_Factor_Forosh, N_F, ID_FF1, double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")), dtOld_Factor, dtSetting_Hesab);
        }

        /// <summary>
        /// Works out the sales agent's commission and bonus for one converted invoice. It writes
        /// both amounts to the pro-forma and the sales invoice, and posts the commission as a debit
        /// line and a credit line under voucher ID_tbl_S1_Factor_Forosh. Agent data is read from
        /// row 0 of dtOld_Factor. Returns true when commission is off for the agent or everything
        /// is saved. Returns false after showing the error.
        /// </summary>
        bool Sabat_Darsad_Forosh_Bazaryab(long ID_tbl_S1_Factor_Forosh, string N_F, long ID_FF1
            , double Mablagh_Koll1, DataTable dtOld_Factor, DataTable dtSetting_Hesab)
        {
            try
            {
                bool check = false;
                double Prsnt = 0, Sum_Porsant = 0;
                double mablagh_koll = Mablagh_Koll1;
                dtSearch = s1_class.select_Taransaction(@"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(dtOld_Factor.Rows[0]["ID_tbl_Bzy"].ToString()).ToString());
                // When commission is disabled for the agent, nothing is written. The previous
                // _Pdsh_Bzy and _Prsnt_Bzy values on both classes are left as they were, and the
                // method still counts as a success.
                if (Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()) == false)
                    return true;
                #region sablpoorsant

                // Tier 2 is tested before tier 1. If both tiers are enabled and their ranges
                // overlap, tier 2 wins. Each range excludes its lower bound and includes its upper
                // bound.
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    if (mablagh_koll > double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString())
                       && mablagh_koll <= double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        // The rate is a percentage of the whole invoice amount. For example,
                        // 1,000,000 at 2 gives 20,000. Math.Round uses banker's rounding, so 12.5
                        // becomes 12.
                        Prsnt = mablagh_koll * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()) / 100;
                        Sum_Porsant += Math.Round(Prsnt);
                        check = true;
                    }
                    else
                        if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                        {
                            if (mablagh_koll > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())
                               && mablagh_koll <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                            {
                                Prsnt = mablagh_koll * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()) / 100;
                                Sum_Porsant += Math.Round(Prsnt);
                                check = true;
                            }
                        }
                }
                else
                    if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                    {
                        if (mablagh_koll > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())
                           && mablagh_koll <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                        {
                            Prsnt = mablagh_koll * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()) / 100;
                            Sum_Porsant += Math.Round(Prsnt);
                            check = true;
                        }
                    }
                // An amount above the tier 2 upper bound still earns the tier 2 rate, as long as
                // tier 2 is enabled. An amount that falls in no range and is not above T2 earns no
                // commission.
                if (!check && mablagh_koll > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    Prsnt = mablagh_koll * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()) / 100;
                    Sum_Porsant += Math.Round(Prsnt);
                    check = true;
                }
                #endregion
                #region padash
                // Both bonus fields are cleared first so a value from a previous invoice can't be
                // saved with this one.
                Pish_factor_Forosh_class._Pdsh_Bzy = 0;
                factor_Forosh_class._Pdsh_Bzy = 0;
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                {
                    // The bonus depends only on the amount being above the tier 2 upper bound. It
                    // applies even when tier 2 itself is disabled.
                    if (mablagh_koll > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        Pish_factor_Forosh_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                        factor_Forosh_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                    }
                }
                #endregion
                Pish_factor_Forosh_class._Prsnt_Bzy = Sum_Porsant;
                Pish_factor_Forosh_class._ID_tbl_PF = long.Parse(dtOld_Factor.Rows[0]["ID_tbl_PF"].ToString());
                // A plain Exception is thrown so the catch shows its default message and returns
                // false. The same pattern is used after every save below.
                if (!Pish_factor_Forosh_class.Update_Porsant_Padash_Bazaryab_Taransaction())
                    throw new Exception();
                factor_Forosh_class._Prsnt_Bzy = Sum_Porsant;
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                if (!factor_Forosh_class.Update_Porsant_Padash_Bazaryab_Taransaction())
                    throw new Exception();
                #region hsbporsant
                // Ledger lines are posted only for a positive commission. A zero commission is
                // still saved to both invoices above.
                if (Sum_Porsant > 0)
                {
                    // The debit account comes from the settings row. Columns ending in _F_D are
                    // for domestic sales and _F_V for foreign sales.
                    if (dtOld_Factor.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                    {

                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Pors_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Pors_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Pors_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_D"].ToString();
                        // The parent account codes are the first 4 and 2 characters of the
                        // subsidiary code. A code shorter than 4 characters throws and ends the
                        // method with false.
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Pors_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString());
                        s2_class._Desc_S2 = " بابت پورسانت بازاریاب فاکتور فروش داخلی به شماره "
                            + N_F + " - بازاریاب " + dtOld_Factor.Rows[0]["Name_Bzy"].ToString();
                        // Debit side of the commission entry, for the full rounded commission.
                        s2_class._Bedehkar_S2 = Sum_Porsant;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                    else
                        if (dtOld_Factor.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                        {
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Pors_F_V"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Pors_F_V"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Pors_F_V"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_V"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_V"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_V"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Pors_F_V"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_V"].ToString());
                            s2_class._Desc_S2 = " بابت پورسانت بازاریاب فاکتور فروش خارجی به شماره "
                                + N_F + " - بازاریاب " + dtOld_Factor.Rows[0]["Name_Bzy"].ToString();
                            s2_class._Bedehkar_S2 = Sum_Porsant;
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                    // The credit side goes to the fixed account 210209, with parent codes 2102 and
                    // 21. The agent's party code is used as its detail account.
                    dtSearch1 = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                    // This overwrites dtSearch, so the agent settings read earlier are no longer
                    // available after this line.
                    dtSearch = s1_class.select_Taransaction(@"select Code_TarafHesab from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(dtOld_Factor.Rows[0]["ID_tbl_Bzy"].ToString()).ToString());
                    s2_class._Name_Hst_S2 = dtOld_Factor.Rows[0]["Name_Bzy"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 ="210209";
                    s2_class._Code_HsKt_S2 ="2102";
                    s2_class._Code_HsGt_S2 ="21";
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Bzy";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtOld_Factor.Rows[0]["ID_tbl_Bzy"].ToString());
                    s2_class._Desc_S2 =" بابت پورسانت بازاریاب فاکتور فروش به شماره "
                        + N_F + " - بازاریاب " + dtOld_Factor.Rows[0]["Name_Bzy"].ToString();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit equals the debit posted above, which keeps the voucher balanced
                    // for this commission.
                    s2_class._Bestankar_S2 = Sum_Porsant;
                    s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                // A failed save lands here and returns false. Rolling back the transaction is left
                // to the caller.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                    , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Saves a new sales pro-forma (ID_PF1 0) or writes the loaded one back, also before it is
        /// converted: its header from the form, and its lines replaced by the grid's lines, in one
        /// transaction that is rolled back on any failure. A pro-forma has no voucher, so only the
        /// pro-forma is written.
        /// </summary>
        private bool Update_Factor_And_Sanad_Function()
        {
            try
            {
                if (cmbTarafHesab_Factor.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                Pish_factor_Forosh_class.Set_Arz_Fields();

                // Foreign currency: each total is stored twice. The _Az field holds the currency
                // amount and the plain field holds that amount times the rate (txtMbg_Arz),
                // rounded. Example: 12.5 at rate 40000 gives 500000 and 12.5.
                if (chkArz.Checked == true)
                {
                    Pish_factor_Forosh_class._ID_tbl_Arz = int.Parse(txtID_tbl_Arz.Text);
                    Pish_factor_Forosh_class._Mbg_Arz = double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));

                    Pish_factor_Forosh_class._Tkh_N_PF = Math.Round(double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    Pish_factor_Forosh_class._Tkh_N_PF_Az = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                    // The _Tkh_K_F discount field is always stored as zero.
                    Pish_factor_Forosh_class._Tkh_K_PF = 0;

                    // The overall discount is the row discounts plus the invoice cash discount.
                    Pish_factor_Forosh_class._Tkh_A_PF = Math.Round((double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""))) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    Pish_factor_Forosh_class._Tkh_A_PF_Az = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                    Pish_factor_Forosh_class._JM_PF = Math.Round(double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    Pish_factor_Forosh_class._JM_PF_Az = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));

                    Pish_factor_Forosh_class._JAv_PF = Math.Round(double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    Pish_factor_Forosh_class._JAv_PF_Az = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));

                    Pish_factor_Forosh_class._J_Hz_PF = Math.Round(double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    Pish_factor_Forosh_class._J_Hz_PF_Az = double.Parse(THazine_Factor.Text.Trim().Replace(",", ""));

                    Pish_factor_Forosh_class._J_PF = Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    Pish_factor_Forosh_class._J_PF_Az = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));

                }
                else
                {
                    // Local currency: the amounts are stored as typed, with no rounding.
                    Pish_factor_Forosh_class._Tkh_N_PF = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    Pish_factor_Forosh_class._Tkh_K_PF = 0;
                    Pish_factor_Forosh_class._Tkh_A_PF = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    Pish_factor_Forosh_class._JM_PF = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    Pish_factor_Forosh_class._JAv_PF = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                    Pish_factor_Forosh_class._J_Hz_PF = double.Parse(THazine_Factor.Text.Trim().Replace(",", ""));
                    Pish_factor_Forosh_class._J_PF = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));

                }

                Pish_factor_Forosh_class._Type_tbl_F = "tbl_PF";

                if (rdoForosh_Dakheli.Checked == true)
                {
                    Pish_factor_Forosh_class._Type_Forosh = "Forosh_Dakheli";
                }
                else if (rdoForosh_Khareji.Checked == true)
                {
                    Pish_factor_Forosh_class._Type_Forosh = "Forosh_Khareji";
                }

                Pish_factor_Forosh_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                Pish_factor_Forosh_class._ID_tbl_Partner_Branch = 0;
                // Parsed without a check, so the marketer box must hold a number. Zero stands for
                // no marketer (see 677).
                Pish_factor_Forosh_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                Pish_factor_Forosh_class._Typ_Haz = cmbTyp_Haz.SelectedIndex;
                Pish_factor_Forosh_class._J_Tedad_Asl_PF = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                Pish_factor_Forosh_class._J_Tedad_Fare_PF = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                Pish_factor_Forosh_class._Dc_PF = txtDesc_Factor.Text.Trim();
                Pish_factor_Forosh_class._Pf_F = 0;
                Pish_factor_Forosh_class._Prsnt_Bzy = double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", ""));

                Pish_factor_Forosh_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                Pish_factor_Forosh_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                Pish_factor_Forosh_class._Sh_F_Taraf = "";
                Pish_factor_Forosh_class._Dt_Sar_PF = "";
                Pish_factor_Forosh_class._Dt_PF = txtDate_Factor.Text;
                // txtDate_Create holds the date and time joined by '_'. Text without '_' makes
                // S1[1] throw. The same parts are reused for the voucher at 621.
                string[] S1 = txtDate_Create.Text.Split('_');
                Pish_factor_Forosh_class._Dt_C_PF = S1[0];
                Pish_factor_Forosh_class._Tm_C_PF = S1[1];
                Pish_factor_Forosh_class._Conred_PF = chkFactor_Controled.Checked;
                Pish_factor_Forosh_class._Haz_Shekan = chkHaz_Shekan.Checked;
                // Every link to a later document (voucher, shipment and the like) starts at zero.
                // The voucher ID is filled in at 631 once it exists.
                // The quote number is recorded on the invoice, so cmbNumber_Factor must hold a
                // number.
                Pish_factor_Forosh_class._N_PF = long.Parse(cmbNumber_Factor.Text.Trim());

                Pish_factor_Forosh_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // From here on all writes share one transaction. Each failure throws so the catch
                // rolls it all back; a plain return here would leave the transaction open.
                Pish_factor_Forosh_class._ID_tbl_PF = ID_PF1;
                if (ID_PF1 == 0)
                {
                    // A new pro-forma, not converted nor printed; its id is read back by number and year.
                    Pish_factor_Forosh_class._ID_tbl_FF = 0;
                    Pish_factor_Forosh_class._N_F = 0;
                    Pish_factor_Forosh_class._C_To_F_P = "تبدیل نشده";
                    Pish_factor_Forosh_class._IS_PR = "چاپ نشده";
                    if (!Pish_factor_Forosh_class.Insert_Taransaction()) throw new Exception();
                    ID_PF1 = long.Parse(Pish_factor_Forosh_class.select_Taransaction("select ID_tbl_PF from tbl_PF where N_PF=" + Pish_factor_Forosh_class._N_PF + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly).Rows[0]["ID_tbl_PF"].ToString());
                }
                else if (!Pish_factor_Forosh_class.Update_Taransaction()) throw new Exception();

                Aglam_Factor_class._ID_tbl_F = ID_PF1;
                Aglam_Factor_class._Type_tbl_F = "tbl_PF";
                if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception();
                for (int i = 0; i < DG.Rows.Count; i++)
                {
                    Mablagh = 0;
                    // Clears the line object's currency fields, because the same object is reused
                    // for every row.
                    Aglam_Factor_class.Set_Arz_Fields();

                    if (chkArz.Checked == true)
                    {
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Bed_Haz_Az = double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Takh_Az = double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Haz_Az = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._M_T_Radf_K = double.Parse(DG["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K_Az = double.Parse(DG["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._M_T_Radf_K2 = double.Parse(DG["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K_Az2 = double.Parse(DG["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", ""));

                        // These tax and duty cells are parsed without removing commas, unlike the
                        // price cells, so they must hold plain numbers.
                        Aglam_Factor_class._MA_Radf_K = double.Parse(DG["MA_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._MA_Radf_K_Az = double.Parse(DG["MA_Radf_K", i].Value.ToString().Trim());

                        Aglam_Factor_class._AV_Radf_K = double.Parse(DG["AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._AV_Radf_K_Az = double.Parse(DG["AV_Radf_K", i].Value.ToString().Trim());

                        Aglam_Factor_class._M_AV_Radf_K = double.Parse(DG["M_AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_AV_Radf_K_Az = double.Parse(DG["M_AV_Radf_K", i].Value.ToString().Trim());

                        Aglam_Factor_class._M_KHLS = double.Parse(DG["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_KHLS_Az = double.Parse(DG["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._Fi_Sadere = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        // Foreign currency: the line issue value is quantity times the converted
                        // unit price, not rounded. The local-currency branch at 422 rounds it.
                        Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Str[i] * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    }
                    else
                    {
                        Aglam_Factor_class._Fi_Bed_Haz = Math.Round(double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(DG["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._M_T_Radf_K2 = Math.Round(double.Parse(DG["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DG["MA_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DG["AV_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._M_AV_Radf_K = Math.Round(double.Parse(DG["M_AV_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DG["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._Fi_Sadere = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                    }

                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DG["ID_tbl_Anbar", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DG["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._D_T_Radf_K2 = double.Parse(DG["Takhfif_Radif_Darsad_Kala2", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Asl = double.Parse(DG["V_Asl", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DG["V_Fare", i].Value.ToString().Trim());
                    Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[i];

                    // The cost source for the item: first the last running balance in this year;
                    // if there is none, the opening balance. All reads run inside the transaction,
                    // so they see lines inserted earlier in this save.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");

                    dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");

                    // No cost history: the sale price is used as the unit cost and the balance
                    // goes negative by the quantity. Example: qty 3 at 1000 gives a balance of -3
                    // and -3000, a cost of 3000 and a profit of the net amount less 3000.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        if (chkArz.Checked == false)
                        {
                            Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i] * -1;
                            Aglam_Factor_class._Mnd_Fi = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * -1);

                            Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));

                            DG["Mablagh_Bah_Radif", i].Value = Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                            Profit_Factor = Profit_Factor + (double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[i]);
                        }
                        else
                        {
                            Aglam_Factor_class._Fi_Sadere = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));

                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));

                            Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i] * -1;
                            Aglam_Factor_class._Mnd_Fi = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            Aglam_Factor_class._Mnd_Mablagh = Tedad_Radif_Str[i] * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) * -1;

                            // Lines with _jj set are left out of the cost-of-goods total, yet
                            // their row cost is still written to the grid and credited to the
                            // warehouse at 1112. _jj is read but never set in this method.
                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Tedad_Radif_Str[i] * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));

                            DG["Mablagh_Bah_Radif", i].Value = Tedad_Radif_Str[i] * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            Profit_Factor = Profit_Factor + (double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) - double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) * Tedad_Radif_Str[i]);
                        }
                    }
                    else
                    {
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Takes the last unit cost as a positive number, since a negative unit
                            // cost in the balance row would otherwise flip the signs below.
                            Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()) < 0 ? double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()) * -1 : double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());

                            Aglam_Factor_class._Fi_Sadere = Mablagh;
                            Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Str[i] * Mablagh;

                            // The new running balance is the previous quantity and amount, minus
                            // this line at the current unit cost. Example: balance 10 units and
                            // 50000, selling 2 at 5000 leaves 8 units and 40000.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Fi = Mablagh;
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * Mablagh;

                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Tedad_Radif_Str[i] * Mablagh;

                            DG["Mablagh_Bah_Radif", i].Value = Tedad_Radif_Str[i] * Mablagh;

                            if (chkArz.Checked == false)
                            {
                                // Line profit is the net line amount minus the cost. Example: net
                                // 14000, qty 2 at cost 5000 gives 4000. With foreign currency the
                                // net amount is converted first.
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - Tedad_Radif_Str[i] * Mablagh;
                            }
                            else
                            {
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) - Tedad_Radif_Str[i] * Mablagh;
                            }

                            Profit_Factor = Profit_Factor + Mablagh;

                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // Opening balance path: Last_Bah_Tam_Kala is the unit cost and
                            // Avl_Td_Kala the opening quantity, both cut by this line.
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());

                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());

                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());

                            DG["Mablagh_Bah_Radif", i].Value = Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());

                            if (chkArz.Checked == false)
                            {
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            }
                            else
                            {
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            } 
                            Profit_Factor = Profit_Factor + Mablagh;
                        }
                    }

                    Aglam_Factor_class._ID_tbl_F = ID_PF1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_PF";

                    if (Aglam_Factor_class.Insert_Taransaction() == false)
                        throw new Exception();

                }

                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                Save_Final_Factor = "Is_Saved";
                return true;
            }
            catch (Exception ex)
            {
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                Save_Final_Factor = "Not_Saved";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
            finally
            {
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
