/*
 * Handles row edits and item picking in a factor grid (DG) on a Windows Forms form. Every edit end
 * reruns a pass over all rows. In that pass, warehouse and unit names are looked up to their IDs,
 * and typed counts are turned into a main-unit quantity through the item's tbl_Zarayeb rows. Each
 * row's amounts are then set from that quantity times the unit price, and Calculate_Factor runs.
 * Double-clicking the item name or code cell opens a modal item picker that exchanges the item ID
 * through GlobalVars, then fills or increments rows and reruns the edit pass. The shared dtSearch
 * table is overwritten by every query, so each read of it belongs to the query just before it.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Linq.Expressions;
using ClassLayer;
using ClassLayer.Factor;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Amani : Form
    {
        /// <summary>
        /// Per-row quantity in main units, rebuilt on every edit pass and used as the multiplier
        /// for the row total; it stays 0 for a row whose unit is empty, unknown or has no matching
        /// factor row.
        /// </summary>
        double[] Tedad_Radif_Str;
        /// <summary>
        /// A value above zero makes the double-click handler check the factor date against the
        /// newest matching tbl_Anb_G entry before it lets a row's item be replaced.
        /// </summary>
        long ID_tbl_AM1;
        tbl_Kala_Class kala_class;
        tbl_Anbar_Class anbar_class;
        ShamsiDate Tarikh_Shamsi;
        /// <summary>
        /// Scratch result shared by every query in both handlers; each select replaces it, so
        /// nothing read from it outlives the next query.
        /// </summary>
        DataTable dtSearch;
        string Save_Factor;

        

        /// <summary>
        /// Recomputes every row, not only the edited cell, and reads neither argument, so it is
        /// also called directly with null arguments after rows change. An error stops the pass at
        /// row index i, and the catch decides from the conversion flags which cells to reset.
        /// </summary>
        private void DG_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataTable dt = new DataTable();
            Save_Factor = "Not_Saved";
            LState.Text = "";
            // These flags record which parse is in progress; the catch reads them to choose the
            // message and which cells to reset to 0.
            string Convert_Result_Tedad = "";
            string Convert_Result_Fi = "";
            // Declared outside the loop so the catch still knows which row failed when it reports
            // and resets cells.
            int i = 0;

            try
            {
                //===================================================
                //بررسی درستی اطلاعات وارد شده در گرید
                //===================================================
                Array.Resize(ref Tedad_Radif_Str, DG.Rows.Count);
                Double TS = 0;
                // Zero-fills the resized array so rows skipped below contribute 0 to their totals
                // rather than a value kept from an earlier pass.
                Tedad_Radif_Str = Enumerable.Repeat(TS, Tedad_Radif_Str.Length).ToArray();
                for (i = 0; i < DG.Rows.Count; i++)
                {
                    if (DG["Name_Anbar", i].Value != null)
                        if (DG["Name_Anbar", i].Value.ToString() != "0")
                        {
                            //ID_tbl_Anbar
                            dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + DG["Name_Anbar", i].Value.ToString().Replace("'", "''") + "'");
                            // An unknown warehouse ends the whole pass without calling
                            // Calculate_Factor, so later rows keep the values from the previous
                            // pass.
                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            DG["ID_tbl_Anbar", i].Value = (dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                        }
                    // A blank count is treated as 0 so the parse below does not fail on empty
                    // input.
                    if (DG["V_Asl", i].Value == null || DG["V_Asl", i].Value.ToString().Trim() == string.Empty)
                        DG["V_Asl", i].Value = "0";
                    Convert_Result_Tedad = "Converting_Tedad";
                    // Parsed only so invalid text raises an exception while the flag reads
                    // Converting_Tedad; the result is discarded.
                    double.Parse(DG["V_Asl", i].Value.ToString().Trim());
                    Convert_Result_Tedad = "Converted_Tedad";
                    if (DG["Vahede_Name", i].Value != null && DG["Vahede_Name", i].Value.ToString() != "")
                    {
                        dtSearch = anbar_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + DG["Vahede_Name", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count == 0)
                        {
                            MsgBox.ShowMessage(0, ".واحد سنجش انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // The row's counts are zeroed and the rest of that row, including its
                            // price cells, is skipped, so its quantity stays 0.
                            DG["V_Asl", i].Value = "0"; DG["V_Fare", i].Value = "0"; DG["V_Fare", i].ReadOnly = true;
                            continue;
                        }
                        else
                        {
                            DG["ID_tblVahede_Kala", i].Value = (dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString());


                            //محاسبه تعداد به واحد اصلی
                            dtSearch = kala_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                            // Main-unit case example: V_Asl 2 gives Tedad 2 and a row quantity of
                            // 2, with V_Fare fixed at 0 and locked.
                            if (dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString() == DG["ID_tblVahede_Kala", i].Value.ToString())//اگر تعداد مورد نظر اصلی است
                            {
                                DG["Tedad", i].Value = DG["V_Asl", i].Value.ToString().Trim();
                                Tedad_Radif_Str[i] = double.Parse(DG["V_Asl", i].Value.ToString().Trim());
                                DG["V_Fare", i].Value = "0";
                                DG["V_Fare", i].ReadOnly = true;
                                DG["Tedad1", i].Value = "0";

                                // Any factor row with a sub unit gives Tedad1, the count in that
                                // sub unit: with Zarib 12 and V_Asl 2 it becomes 24; with no such
                                // row Tedad1 stays 0.
                                dtSearch = kala_class.select("select top(1) ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tblVahede_Farei!=0 AND ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                                if (dtSearch.Rows.Count > 0)
                                    DG["Tedad1", i].Value = ((double.Parse(DG["V_Asl", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Zarib"].ToString())) + double.Parse(DG["V_Fare", i].Value.ToString().Trim()));

                            }
                            else //اگر تعداد مورد نظر فرعی است
                            {
                                // Sub-unit case, where V_Fare becomes editable. With Zarib 12,
                                // V_Asl 2 and V_Fare 6: Tedad = 6/12 + 2 = 2.5, Tedad1 = 2*12 + 6
                                // = 30, and 2.5 becomes the row quantity. If no factor row matches
                                // the chosen unit, the quantity stays 0.
                                DG["V_Fare", i].ReadOnly = false;

                                for (int j = 0; j < dtSearch.Rows.Count; j++)
                                {
                                    if (dtSearch.Rows[j]["ID_tblVahede_Farei"].ToString() == DG["ID_tblVahede_Kala", i].Value.ToString())
                                    {
                                        DG["Tedad", i].Value = ((double.Parse(DG["V_Fare", i].Value.ToString().Trim()) / double.Parse(dtSearch.Rows[j]["Zarib"].ToString())) + double.Parse(DG["V_Asl", i].Value.ToString().Trim()));
                                        DG["Tedad1", i].Value = ((double.Parse(DG["V_Asl", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[j]["Zarib"].ToString())) + double.Parse(DG["V_Fare", i].Value.ToString().Trim()));
                                        Tedad_Radif_Str[i] = double.Parse(DG["Tedad", i].Value.ToString().Trim());
                                    }
                                }
                            }
                        }
                    }

                    // Thousands separators are stripped before parsing, and the parsed value goes
                    // only into the flag string while the cell keeps its text; a blank price
                    // becomes 0.
                    if (DG["Fi_Bed_Haz", i].Value != null && DG["Fi_Bed_Haz", i].Value.ToString().Trim() != string.Empty)
                    {
                        Convert_Result_Fi = "Converting_Fi";
                        Convert_Result_Fi = double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Replace(",", "").Trim()).ToString();
                    }
                    else
                        DG["Fi_Bed_Haz", i].Value = "0";
                    Convert_Result_Fi = "Converted_Fi";

                    if (DG["Fi_Ba_Haz", i].Value != null && DG["Fi_Ba_Haz", i].Value.ToString().Trim() != string.Empty)
                    {
                        Convert_Result_Fi = "Converting_Fi";
                        Convert_Result_Fi = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Replace(",", "").Trim()).ToString();
                    }
                    else
                        DG["Fi_Ba_Haz", i].Value = "0";
                    Convert_Result_Fi = "Converted_Fi";

                    // The price-after value is always overwritten with the price-before value, so
                    // anything typed into Fi_Ba_Haz is lost.
                    DG["Fi_Ba_Haz", i].Value = DG["Fi_Bed_Haz", i].Value.ToString();

                    //محاسبات قیمت کل ردیف ====================================================================
                    DG["Mablagh_Kol_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", ""))).ToString();
                    DG["Fi_Ba_Haz", i].Value = DG["Fi_Bed_Haz", i].Value.ToString();
                    DG["M_P_AZ_TK_Haz", i].Value = DG["Mablagh_Kol_Radif", i].Value.ToString();
                    //=================================================================================================
                    DG["Mablagh_PasAz_Takhfif_Radif", i].Value = DG["Mablagh_Kol_Radif", i].Value.ToString();
                    DG["Mablagh_Khales_Radif", i].Value = DG["Mablagh_Kol_Radif", i].Value.ToString();

                }

                // Reached only when every row completed; each catch path also calls it so totals
                // reflect whatever was reset.
                Calculate_Factor();
            }
            catch (Exception ex)
            {
                // A failed count parse leaves this flag at Converting_Tedad; that row's V_Asl is
                // reset to 0 and totals are recomputed.
                if (Convert_Result_Tedad == "Converting_Tedad")
                {
                    MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    DG["V_Asl", i].Value = "0";
                    Calculate_Factor();
                    return;
                }
                // A failed price parse resets both price cells of the row. The Fi flag is set only
                // after the count is converted, so within a row the two cases never overlap.
                if (Convert_Result_Fi == "Converting_Fi")
                {
                    MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت فی کالا در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    DG["Fi_Bed_Haz", i].Value = "0";
                    DG["Fi_Ba_Haz", i].Value = "0";
                    Calculate_Factor();
                    return;
                }
                // Any other error, such as a failed ID parse or an empty lookup, still gets totals
                // recomputed before the raw message is shown.
                Calculate_Factor();
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Double-click picks an item for the current row through the search form; only a selected
        /// Name_Kala or Code_Kala cell leads to the picker.
        /// </summary>
        private void DG_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (DG.Rows.Count <= 0 || e.RowIndex < 0)
                return;
            try
            {
                // Rows whose ID_tbl_F_Aglm is above zero are left as they are; a newly filled row
                // is given 0 below.
                if (long.Parse(DG["ID_tbl_F_Aglm", DG.CurrentRow.Index].Value.ToString()) > 0)
                    return;
                if (DG["Name_Kala", DG.CurrentRow.Index].Selected || DG["Code_Kala", DG.CurrentRow.Index].Selected)
                {
                    //بررسی عدم به روز رسانی کالاهای انبار تا تاریخ وارد شده به فاکتور
                    dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                    // The date check runs only when a tbl_Anb_G entry with a nonzero
                    // ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi exists and ID_tbl_AM1 is above zero. It
                    // compares the factor date with Dt of the newest such entry, and the row
                    // change is refused when Check_Date_IS_Lower_Or_No returns false.
                    if (dtSearch.Rows.Count > 0)
                        if (ID_tbl_AM1 > 0)
                        {
                            if (!(Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["Dt"].ToString())))
                            {
                                MsgBox.ShowMessage(0, "امکان ایجاد ردیف وجود ندارد، فاکتور جاری قبل از آخرین انبارگردانی به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtDate_Factor.Focus(); txtDate_Factor.SelectAll();
                                return;
                            }
                        }

                    // The picker exchanges values through GlobalVars: the search text is cleared
                    // and the current row's item ID is passed in before the modal dialog, and
                    // Global_ID_tbl_Kala is read back afterwards.
                    GlobalVars.Global_Search_Str = "";
                    GlobalVars.Global_ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim());
                    Search_Select.frmSearch_Select_Kala frm = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();


                    // Zero after the dialog means there is no item to place, and the row is left
                    // untouched.
                    if (GlobalVars.Global_ID_tbl_Kala == 0) return;

                    bool repeat_kala = false;
                    // When repeats are not allowed, each row already holding the picked item,
                    // including the current row, has V_Asl raised by 1 and Up_DG called. The
                    // current row is then not refilled, and the loop does not stop at the first
                    // match.
                    if (!Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkRepeat_Kala_In_Factor"].ToString()))
                    {
                        for (int i = 0; i < DG.Rows.Count; i++)
                        {
                            if (DG["ID_tbl_Kala", i].Value.ToString().Trim() != "")
                            {
                                if (long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()) == GlobalVars.Global_ID_tbl_Kala)
                                {
                                    repeat_kala = true;
                                    DG["V_Asl", i].Value = (long.Parse(DG["V_Asl", i].Value.ToString()) + 1);
                                    Up_DG();
                                }
                            }
                        }
                    }
                    // Fills the current row from tbl_Kala. Prices, discounts and totals are reset
                    // to 0 and the unit and warehouse are cleared. The unit and warehouse lists
                    // for this item are then reloaded.
                    if (!repeat_kala)
                    {
                        //انتخاب اطلاعات کالای جدید در قسمت 
                        dtSearch = kala_class.select("SELECT Name_Kala,Code_Kala,\r\n                                                 Price_Kharid_Kala,Price_Kharid_Kala_Farei,\r\n                                                 ID_tbl_Kala,D_Ma_Kala,D_Av_Kala,MO_Az_KH_Kala\r\n                                                 FROM tbl_Kala \r\n                                                 where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                        DG["Name_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
                        DG["Code_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Kala"].ToString();
                        DG["Vahede_Name", DG.CurrentRow.Index].Value = null;
                        DG["Name_Anbar", DG.CurrentRow.Index].Value = null;
                        DG["Fi_Bed_Haz", DG.CurrentRow.Index].Value = "0";
                        DG["Fi_Ba_Haz", DG.CurrentRow.Index].Value = "0";
                        DG["Mablagh_Kol_Radif", DG.CurrentRow.Index].Value = "0";
                        DG["Takhfif_Radif_Megdar_Kala", DG.CurrentRow.Index].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala", DG.CurrentRow.Index].Value = "0";
                        DG["M_P_AZ_TK_Haz", DG.CurrentRow.Index].Value = "0";
                        DG["Mablagh_PasAz_Takhfif_Radif", DG.CurrentRow.Index].Value = "0";
                        DG["M_AV_Radf_K", DG.CurrentRow.Index].Value = "0";
                        DG["Mablagh_Khales_Radif", DG.CurrentRow.Index].Value = "0";

                        DG["ID_tbl_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Kala"].ToString();
                        DG["MA_Radf_K", DG.CurrentRow.Index].Value = "0";
                        DG["AV_Radf_K", DG.CurrentRow.Index].Value = "0";
                        DG["MO_Az_KH_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["MO_Az_KH_Kala"].ToString();
                        DG["ID_tbl_F_Aglm", DG.CurrentRow.Index].Value = "0";
                        DG["Fi_Ba_Haz", DG.CurrentRow.Index].Value = "0";
                        Load_cmbVahed_DG(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString(), DG.CurrentRow.Index, "0");
                        Load_cmbAnbar_DG(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString(), DG.CurrentRow.Index, "0");
                    }
                    // Reruns the full edit pass so quantities and totals reflect the changed rows.
                    DG_CellEndEdit(null, null);


                }
                DG.Focus();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #region ColName

        /// <summary>
        /// Controls and grid columns of the form; the grid column field names are the same strings
        /// used as column keys in DG[...].
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtDate_Factor;
        private System.Windows.Forms.Label LState;
        private DevComponents.DotNetBar.Controls.DataGridViewX DG;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala;
        private System.Windows.Forms.DataGridViewComboBoxColumn Name_Anbar;
        private System.Windows.Forms.DataGridViewComboBoxColumn Vahede_Name;
        /// <summary>
        /// V_Asl and V_Fare take the counts typed by the user; Tedad receives the main-unit
        /// quantity and Tedad1 the sub-unit count computed in DG_CellEndEdit.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Asl;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Fare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_Bed_Haz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_Ba_Haz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Kol_Radif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Takhfif_Radif_Megdar_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Takhfif_Radif_Darsad_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_P_AZ_TK_Haz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_PasAz_Takhfif_Radif;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_AV_Radf_K;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Khales_Radif;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn MA_Radf_K;
        private System.Windows.Forms.DataGridViewTextBoxColumn AV_Radf_K;
        private System.Windows.Forms.DataGridViewTextBoxColumn MO_Az_KH_Kala;
        /// <summary>
        /// Compared with zero on double-click: a value above zero keeps the row's item from being
        /// replaced.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Aglm;
        #endregion
    }
}
