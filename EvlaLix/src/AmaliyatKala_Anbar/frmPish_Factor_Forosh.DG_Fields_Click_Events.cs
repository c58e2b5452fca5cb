/*
 * Handles the item grid's click events. A single click either deletes the row, when its ClmDel
 * cell is the selected one, or copies the row's MA_Radf_K, AV_Radf_K and discount values into the
 * edit boxes and passes its item id to Show_Seleted_Rows_Information. A double click on the
 * Name_Kala or Code_Kala cell first checks the counterparty, the date and the latest tbl_Anb_G
 * date, then opens an item picker and fills the row or raises V_Asl on a row already holding that
 * item. Next it looks up a price rule that may rewrite Fi_Bed_Haz, may apply a dated discount, and
 * finally calls DG_CellEndEdit. The picker result travels through GlobalVars.Global_ID_tbl_Kala,
 * and dtSearch, dtSearch1 and Mablagh are reused as scratch state across these steps.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Factor;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Factor_Forosh : Form
    {
        /// <summary>
        /// Invoice date text. It is checked through Tarikh_Shamsi before any item is picked and is
        /// passed as a string to the pricing and discount lookups.
        /// </summary>
        private MaskedTextBox txtDate_Factor;
        private ComboBox cmbTarafHesab_Factor;
        /// <summary>
        /// Item grid addressed by column name. A row whose ID_tbl_Kala is empty or "0" is treated
        /// as holding no item.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX DG;
        /// <summary>
        /// Must hold a non-empty, non-zero value before the double-click path goes on. It is parsed
        /// as long for the pricing lookups.
        /// </summary>
        private TextBox txtID_tbl_TarafHesab;
       
        /// <summary>
        /// Cleared together by DG_CellClick when the clicked row holds no item.
        /// </summary>
        private TextBox T1;
        private TextBox T4;
        private TextBox T3;
        private TextBox T2;
        private TextBox T7;
        private TextBox T6;
        private TextBox T5;
        /// <summary>
        /// This box and the three other discount boxes are loaded from the clicked row, and the
        /// double-click discount lookup can also write this box.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Megdar_Kala;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Darsad_Kala;
        /// <summary>
        /// This box and txtMaliyat are loaded from AV_Radf_K and MA_Radf_K. They are disabled when
        /// MO_Az_FO_Kala is true or the row's item id is "0".
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtAvarez;
        private DorlaRex.Cyvivan_TexBoxs txtMaliyat;
        private DataGridViewTextBoxColumn Name_Kala;
        private DataGridViewTextBoxColumn Code_Kala;
        private DataGridViewComboBoxColumn Vahede_Name;
        private DataGridViewTextBoxColumn V_Asl;
        private DataGridViewTextBoxColumn Fi_Bed_Haz;
        private DataGridViewTextBoxColumn Fi_Ba_Takh;
        private DataGridViewTextBoxColumn Fi_Ba_Haz;
        private DataGridViewTextBoxColumn Mablagh_Kol_Radif;
        private DataGridViewTextBoxColumn Takhfif_Radif_Megdar_Kala;
        private DataGridViewTextBoxColumn Takhfif_Radif_Darsad_Kala;
        private DataGridViewTextBoxColumn Takhfif_Radif_Megdar_Kala2;
        private DataGridViewTextBoxColumn Takhfif_Radif_Darsad_Kala2;
        private DataGridViewTextBoxColumn M_P_AZ_TK_Haz;
        private DataGridViewTextBoxColumn Mablagh_PasAz_Takhfif_Radif;
        private DataGridViewTextBoxColumn M_AV_Radf_K;
        private DataGridViewTextBoxColumn Mablagh_Khales_Radif;
        /// <summary>
        /// When this cell is the selected one, a single click deletes the row instead of loading
        /// it.
        /// </summary>
        private DataGridViewImageColumn ClmDel;
        private DataGridViewTextBoxColumn ID_tbl_Kala;
        private DataGridViewTextBoxColumn MA_Radf_K;
        private DataGridViewTextBoxColumn AV_Radf_K;
        /// <summary>
        /// Read with Convert.ToBoolean on the cell text, so text other than a boolean word throws
        /// and is reported by the handler's catch.
        /// </summary>
        private DataGridViewTextBoxColumn MO_Az_FO_Kala;
        /// <summary>
        /// A value above zero makes the double-click handler return at once, so the item of such a
        /// row cannot be replaced.
        /// </summary>
        private DataGridViewTextBoxColumn ID_tbl_F_Aglm;
        /// <summary>
        /// Only when this is positive is the invoice date compared with the latest tbl_Anb_G date
        /// before an item is added.
        /// </summary>
        private long ID_PF1;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Megdar_Kala2;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Darsad_Kala2;
        private tbl_Kala_Class kala_class = new tbl_Kala_Class();
        private ShamsiDate Tarikh_Shamsi = new ShamsiDate();
        /// <summary>
        /// Scratch table overwritten by each query in the double-click handler. The pricing rule
        /// must be fully read before the discount query replaces it.
        /// </summary>
        private DataTable dtSearch;
        /// <summary>
        /// Second scratch table. In Type_Price 2 it holds the base cost while dtSearch still holds
        /// the pricing rule.
        /// </summary>
        private DataTable dtSearch1;
        /// <summary>
        /// Scratch markup amount, computed as base * Price / 100.
        /// </summary>
        private double Mablagh;
        /// <summary>
        /// When this is not positive, a newly filled row may receive the current dated discount.
        /// </summary>
        private long ID_FF1;

        /// <summary>
        /// Loads the clicked row into the edit boxes, or deletes it when the delete cell is
        /// selected.
        /// </summary>
        private void DG_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DG.Rows.Count <= 0) return;
            try
            {
                // All four discount boxes are zeroed before anything is read, so a read that
                // throws later does not leave the previous row's values showing.
                txtTakhfif_Radif_Darsad_Kala.Text = "0";
                txtTakhfif_Radif_Megdar_Kala.Text = "0";
                txtTakhfif_Radif_Darsad_Kala2.Text = "0";
                txtTakhfif_Radif_Megdar_Kala2.Text = "0";
                if (DG.Rows.Count > 0)
                {
                    // Deletion is decided by which cell is selected, and this is checked before
                    // any of the row's values are read.
                    if (DG["ClmDel", DG.CurrentRow.Index].Selected)
                    {
                        DG_Dell_Rows(DG.CurrentCell.RowIndex);
                    }
                    else
                    {
                        txtMaliyat.Text = DG["MA_Radf_K", DG.CurrentRow.Index].Value.ToString();
                        txtAvarez.Text = DG["AV_Radf_K", DG.CurrentRow.Index].Value.ToString();
                        // Either a true MO_Az_FO_Kala or an item id of "0" disables both boxes.
                        // Any other row enables them again, so the state never carries over from
                        // the previous click.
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
                        // Thousands separators are stripped, so a cell shown as 12,500 goes into
                        // the box as 12500. The two Darsad values are copied unchanged.
                        txtTakhfif_Radif_Megdar_Kala.Text = DG["Takhfif_Radif_Megdar_Kala", DG.CurrentRow.Index].Value.ToString()
                            .Replace(",", "");
                        txtTakhfif_Radif_Darsad_Kala2.Text =
                            DG["Takhfif_Radif_Darsad_Kala2", DG.CurrentRow.Index].Value.ToString();
                        txtTakhfif_Radif_Megdar_Kala2.Text = DG["Takhfif_Radif_Megdar_Kala2", DG.CurrentRow.Index]
                            .Value.ToString().Replace(",", "");

                        // A row without an item clears T1 to T7 and stops here, so
                        // Show_Seleted_Rows_Information is only reached with a parsable id.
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

                        Show_Seleted_Rows_Information(long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString()
                            .Trim()));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the row is shown as a warning and does not propagate.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Picks an item for the double-clicked row, prices it and applies any dated discount.
        /// </summary>
        private void DG_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative RowIndex means the header was double-clicked.
            if (DG.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                if (long.Parse(DG["ID_tbl_F_Aglm", DG.CurrentRow.Index].Value.ToString()) > 0) return;
                // Only a double click on the name or code cell starts item selection. Double
                // clicks on other cells do nothing.
                if (DG["Name_Kala", DG.CurrentRow.Index].Selected || DG["Code_Kala", DG.CurrentRow.Index].Selected)
                {
                    // The checks run in order: counterparty, date format, then fiscal-year range.
                    // Each failure focuses the offending control and stops.
                    if (txtID_tbl_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله",
                            "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);
                        cmbTarafHesab_Factor.Focus();
                        cmbTarafHesab_Factor.SelectAll();
                        return;
                    }

                    if (Tarikh_Shamsi.Check_Date(txtDate_Factor.Text) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ فاکتور نامعتبر می باشد", "خطا", "تایید", "بله",
                            "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);
                        txtDate_Factor.Focus();
                        txtDate_Factor.SelectAll();
                        return;
                    }

                    if (Tarikh_Shamsi.Check_Date_With_SalMaly(txtDate_Factor.Text) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ فاکتور در محدوده تاریخ سال مالی سیستم نمی باشد",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Factor.Focus();
                        txtDate_Factor.SelectAll();
                        return;
                    }

                    // Fetches Dt from the latest tbl_Anb_G row, taken by descending ID_tbl_Anb_G,
                    // that has a nonzero ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi.
                    dtSearch = kala_class.select(
                        @"select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                    // This check applies only when such a row exists and ID_PF1 is positive. A
                    // false result from Check_Date_IS_Lower_Or_No blocks the new row.
                    if (dtSearch.Rows.Count > 0 && ID_PF1 > 0)
                    {
                        if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(txtDate_Factor.Text,
                                dtSearch.Rows[0]["Dt"].ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "امکان ایجاد ردیف وجود ندارد، فاکتور جاری قبل از آخرین انبارگردانی به ثبت رسیده است",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtDate_Factor.Focus();
                            txtDate_Factor.SelectAll();
                            return;
                        }
                    }

                    // Global_ID_tbl_Kala is seeded with the row's current item and read back after
                    // the picker closes. A value of 0 afterwards means no item was chosen, and the
                    // handler stops.
                    GlobalVars.Global_Search_Str = "";
                    GlobalVars.Global_ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim());
                    Search_Select.frmSearch_Select_Kala f =
                        new Search_Select.frmSearch_Select_Kala("tbl_Kala");
                    f.StartPosition = FormStartPosition.CenterParent;
                    // A nonzero ID_tbl_Kala_Search skips the dialog and uses that id directly.
                    if (ID_tbl_Kala_Search == 0) f.ShowDialog(); else GlobalVars.Global_ID_tbl_Kala = ID_tbl_Kala_Search;
                    if (GlobalVars.Global_ID_tbl_Kala == 0) return;

                    // Row_Pricing starts as the current row and moves to a matching row when the
                    // item repeats. All pricing below targets Row_Pricing.
                    bool Repeat_ID_tbl_KID = false;
                    int Row_Pricing = DG.CurrentRow.Index;
                    // Repeats are merged only when chkRepeat_Kala_In_Factor is false. For example,
                    // if item 42 is chosen and row 3 already holds it with V_Asl 2, row 3 becomes
                    // 3, Up_DG runs, the current row is left as it was, and pricing targets row 3.
                    if (System.Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkRepeat_Kala_In_Factor"].ToString()) == false)
                    {
                        for (int i = 0; i < DG.Rows.Count; i++)
                        {
                            // Rows with no item id are skipped, so they are never parsed as
                            // numbers.
                            if (DG["ID_tbl_Kala", i].Value.ToString().Trim() != "")
                            {
                                if (long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()) ==
                                    GlobalVars.Global_ID_tbl_Kala)
                                {
                                    Repeat_ID_tbl_KID = true;
                                    Row_Pricing = i;
                                    // Every matching row is raised, and Up_DG runs once per match.
                                    // If several rows hold the item, Row_Pricing ends on the last
                                    // of them.
                                    DG["V_Asl", i].Value = long.Parse(DG["V_Asl", i].Value.ToString()) + 1;
                                    Up_DG();
                                }
                            }
                        }
                    }

                    if (Repeat_ID_tbl_KID == false)
                    {
                        // Rows[0] is read below without a count check, so an id with no tbl_Kala
                        // row throws into the catch.
                        dtSearch = kala_class.select(@"SELECT Name_Kala,Code_Kala,
                                                 Price_Kharid_Kala,Price_Kharid_Kala_Farei,
                                                 Price_Forosh_Kala,Price_Forosh_Kala_Farei,
                                                 ID_tbl_Kala,D_Ma_Kala,D_Av_Kala,MO_Az_FO_Kala
                                                 FROM tbl_Kala 
                                                 where ID_tbl_Kala=" +
                                                                     GlobalVars.Global_ID_tbl_Kala.ToString());

                        DG["Name_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
                        DG["Code_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Kala"].ToString();
                        // The unit is cleared here, and the row's unit choices are loaded by
                        // Load_cmbVahed_DG afterwards.
                        DG["Vahede_Name", DG.CurrentRow.Index].Value = null;
                        DG["V_Asl", DG.CurrentRow.Index].Value = "1";
                        // Starts from Price_Forosh_Kala. The pricing rule below may overwrite it.
                        DG["Fi_Bed_Haz", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Price_Forosh_Kala"].ToString();
                        DG["Fi_Ba_Takh", DG.CurrentRow.Index].Value = "0";
                        DG["Fi_Ba_Haz", DG.CurrentRow.Index].Value = "0";
                        DG["Mablagh_Kol_Radif", DG.CurrentRow.Index].Value = "0";
                        // Both discount pairs start at "0". The dated-discount lookup may then
                        // fill one of the first pair.
                        DG["Takhfif_Radif_Megdar_Kala", DG.CurrentRow.Index].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala", DG.CurrentRow.Index].Value = "0";
                        DG["Takhfif_Radif_Megdar_Kala2", DG.CurrentRow.Index].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala2", DG.CurrentRow.Index].Value = "0";
                        DG["M_P_AZ_TK_Haz", DG.CurrentRow.Index].Value = "0";
                        DG["Mablagh_PasAz_Takhfif_Radif", DG.CurrentRow.Index].Value = "0";
                        DG["M_AV_Radf_K", DG.CurrentRow.Index].Value = "0";
                        DG["Mablagh_Khales_Radif", DG.CurrentRow.Index].Value = "0";
                        DG["ID_tbl_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Kala"].ToString();
                        DG["MA_Radf_K", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["D_Ma_Kala"].ToString();
                        DG["AV_Radf_K", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["D_Av_Kala"].ToString();
                        DG["MO_Az_FO_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["MO_Az_FO_Kala"].ToString();
                        // "0" keeps the row open to later double-click item changes.
                        DG["ID_tbl_F_Aglm", DG.CurrentRow.Index].Value = "0";
                        DG["Fi_Ba_Haz", DG.CurrentRow.Index].Value = "0";
                        // Both loaders receive the new item id and the row index, so the per-row
                        // combo options follow the chosen item.
                        Load_cmbVahed_DG(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString(), DG.CurrentRow.Index, "0");
                        Load_cmbAnbar_DG(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString(), DG.CurrentRow.Index, "0");
                    }

                    // The price rule is looked up for the item in the row just filled, or in the
                    // row whose quantity was raised when the item repeats. The item id is parsed
                    // as int before widening to long, so ids above int range throw here.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Pricing("Proc_tbl_Pricing", "Select_Price_IN_FF", long.Parse(txtID_tbl_TarafHesab.Text), (long)int.Parse(DG["ID_tbl_Kala", Row_Pricing].Value.ToString()), txtDate_Factor.Text, GlobalVars.Global_ID_tbl_SalMaly, "frmFactor_Forosh");
                    // The rule is used only if a row came back with a positive Price and a
                    // non-empty Type_Price. Otherwise Fi_Bed_Haz keeps its current value.
                    if (dtSearch.Rows.Count > 0 && double.Parse(dtSearch.Rows[0]["Price"].ToString()) > 0 && dtSearch.Rows[0]["Type_Price"].ToString() != "")
                    {
                        // Type_Price picks the base price: 0 is a fixed price, and 1 to 3 add
                        // Price percent to a base. Any other value has no case and leaves the
                        // price unchanged.
                        switch (int.Parse(dtSearch.Rows[0]["Type_Price"].ToString()))
                        {
                            case 0:
                                // The rule's Price replaces Fi_Bed_Haz directly.
                                DG["Fi_Bed_Haz", Row_Pricing].Value = dtSearch.Rows[0]["Price"].ToString();
                                break;
                            case 1:
                                // The markup is computed on the rule row's Fi_Bed_Haz. For
                                // example, 20000 with Price 15 gives Mablagh 3000 and a result of
                                // 23000.
                                Mablagh = (double.Parse(dtSearch.Rows[0]["Fi_Bed_Haz"].ToString()) *
                                           double.Parse(dtSearch.Rows[0]["Price"].ToString())) / 100;
                                // Math.Round(double) rounds halves to the nearest even number. For
                                // example, a base of 850 with Price 25 gives 1062.5, which is
                                // stored as 1062.
                                DG["Fi_Bed_Haz", Row_Pricing].Value = Math.Round(
                                    double.Parse(dtSearch.Rows[0]["Fi_Bed_Haz"].ToString()) + Mablagh).ToString();
                                break;
                            case 2:
                                // The base is Mnd_Fi from Select_Last_Bah_Kala_to_next_year. For
                                // example, Mnd_Fi 1000 with Price 12.5 gives 1125.
                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Pricing("Proc_tbl_Pricing",
                                    "Select_Last_Bah_Kala_to_next_year", long.Parse(txtID_tbl_TarafHesab.Text),
                                    (long)int.Parse(DG["ID_tbl_Kala", Row_Pricing].Value.ToString()),
                                    txtDate_Factor.Text, GlobalVars.Global_ID_tbl_SalMaly, "frmFactor_Forosh");
                                if (dtSearch1.Rows.Count > 0)
                                {
                                    Mablagh = (double.Parse(dtSearch1.Rows[0]["Mnd_Fi"].ToString()) *
                                               double.Parse(dtSearch.Rows[0]["Price"].ToString())) / 100;
                                    DG["Fi_Bed_Haz", Row_Pricing].Value = Math.Round(
                                        double.Parse(dtSearch1.Rows[0]["Mnd_Fi"].ToString()) + Mablagh).ToString();
                                }
                                else
                                {
                                    // With no Mnd_Fi row, the base falls back to Last_Bah_Tam_Kala
                                    // from the Proc_Kala query, using the same markup formula.
                                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala",
                                        "Select_Last_Bah_Kala_From_Eftetahye",
                                        GlobalVars.Global_ID_tbl_SalMaly,
                                        long.Parse(DG["ID_tbl_Kala", Row_Pricing].Value.ToString().Trim()), 0, 0,
                                        "", "frmFactor_Forosh");
                                    if (dtSearch1.Rows.Count > 0)
                                    {
                                        Mablagh =
                                            (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()) *
                                             double.Parse(dtSearch.Rows[0]["Price"].ToString())) / 100;
                                        DG["Fi_Bed_Haz", Row_Pricing].Value =
                                            Math.Round(
                                                    double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()) +
                                                    Mablagh)
                                                .ToString();
                                    }
                                    else
                                    {
                                        // Neither source returned a base, so Fi_Bed_Haz keeps its
                                        // current value.
                                        break;
                                    }
                                }

                                break;
                            case 3:
                                // The markup is computed on the rule row's Fi_Ba_Haz. For example,
                                // 4000 with Price 10 gives 4400.
                                Mablagh = (double.Parse(dtSearch.Rows[0]["Fi_Ba_Haz"].ToString()) *
                                           double.Parse(dtSearch.Rows[0]["Price"].ToString())) / 100;
                                DG["Fi_Bed_Haz", Row_Pricing].Value = Math.Round(
                                    double.Parse(dtSearch.Rows[0]["Fi_Ba_Haz"].ToString()) + Mablagh).ToString();
                                break;
                        }
                    }

                    // A dated discount is looked up only for a newly filled row, not a repeat, and
                    // only while ID_FF1 is not positive.
                    if (ID_FF1 <= 0 && Repeat_ID_tbl_KID == false)
                    {
                        // The filter matches Type_Kala_Khedmat, the item id, and invoice dates
                        // from Frm_Dt_Tkhfif_Dor to End_Dt_Tkhfif_Dor. The dates are compared as
                        // text, with single quotes in the date doubled.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public",
                            "Select_Last_Takhfif_Kala_Khedmat",0,0,
                            "AND(Type_Kala_Khedmat=N'tbl_Kala')AND(ID_tbl_Kala_Khedmat=" +
                            DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString() + ")AND(N'" + txtDate_Factor.Text.Replace("'", "''") +
                            "'>=Frm_Dt_Tkhfif_Dor AND N'" + txtDate_Factor.Text.Replace("'", "''") + "'<=End_Dt_Tkhfif_Dor)", "frmFactor_Forosh");
                        // Only the first returned row is used. Its Typ_Aglm_Tkhfif_Dor text
                        // decides whether Mgdar_Aglm_Tkhfif_Dor goes to the Megdar or the Darsad
                        // column, and any other text applies nothing.
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dtSearch.Rows[0]["Typ_Aglm_Tkhfif_Dor"].ToString() == "تخفیف مبلغی")
                            {
                                txtTakhfif_Radif_Megdar_Kala.Text = dtSearch.Rows[0]["Mgdar_Aglm_Tkhfif_Dor"].ToString();
                                DG["Takhfif_Radif_Megdar_Kala", DG.CurrentRow.Index].Value =
                                    dtSearch.Rows[0]["Mgdar_Aglm_Tkhfif_Dor"].ToString();
                            }
                            else if (dtSearch.Rows[0]["Typ_Aglm_Tkhfif_Dor"].ToString() == "تخفیف درصدی")
                            {
                                txtTakhfif_Radif_Darsad_Kala.Text = dtSearch.Rows[0]["Mgdar_Aglm_Tkhfif_Dor"].ToString();
                                DG["Takhfif_Radif_Darsad_Kala", DG.CurrentRow.Index].Value =
                                    dtSearch.Rows[0]["Mgdar_Aglm_Tkhfif_Dor"].ToString();
                            }
                        }
                    }

                    // DG_CellEndEdit is called directly with null sender and args once the row
                    // values are in place.
                    DG_CellEndEdit(null, null);
                    DG.Focus();
                    // Returns focus to the grid at column index 1 of the same row.
                    DG.CurrentCell = DG[1, DG.CurrentRow.Index];
                }
            }
            catch (Exception ex)
            {
                // A parse or lookup failure is shown as a warning, and any values already written
                // to the row stay in place.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }
    }
}
