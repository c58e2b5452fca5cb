/*
 * Manages the item rows of a form that moves goods from a source warehouse to a destination
 * warehouse: choosing an item for a row, turning main-unit and sub-unit entries into one quantity
 * per row, totalling, resetting, and validating before save. Double-clicking a name or code cell
 * opens an item search dialog through the shared Global_ID_tbl_Kala, fills the row or bumps an
 * existing row, then calls dg_CellEndEdit, which writes Tedad and Tedad_Radif_Str and ends in
 * Calculate_Factor. ID_tbl_EAnb1 is 0 for a new record (set by Clear_Values) and positive for an
 * existing one; several checks act only, or differently, when it is positive. The validators show
 * a message box and return false on the first failure, reading the V_Asl and Tedad cells that
 * dg_CellEndEdit normalised. dtSearch is reused by almost every query, so each lookup overwrites
 * the previous result.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmEntegal_Beyn_Anbar : Form
    {
        /// <summary>
        /// Handles a double-click on a grid cell: on the name or code column it lets the user pick
        /// an item, places it in the grid and recomputes quantities and totals. Any exception,
        /// including a null cell value read with ToString, ends in a message box.
        /// </summary>
        void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing to do on an empty grid or on a header double-click, where RowIndex is -1.
            if (dg.Rows.Count <= 0 | e.RowIndex < 0)
                return;
            try
            {

                // ============================چک می کند که در کدال سند مشکلی نباشد
                if (Convert.ToInt64(dg["ID_tbl_F_Aglm", dg.CurrentRow.Index].Value.ToString()) > 0)
                    return;
                // ============================
                if (dg["Name_Kala", dg.CurrentRow.Index].Selected | dg["Code_Kala", dg.CurrentRow.Index].Selected)
                {


                    // ========================================================================چک می کند بعد از آخرین کدال اصلاح شده در سیستم، کالا انتقال داده نشود، انتقال نباشد و انباری باشد
                    dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G" + " where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                    // The date guard applies only when an existing record is being edited and an
                    // inventory count with a shortage or surplus document exists; the query takes
                    // the latest such count by ID, not by date.
                    if (dtSearch.Rows.Count > 0 && ID_tbl_EAnb1 > 0)
                    {
                        // A false result means the transfer date falls before that count. This
                        // uses Check_Date_IS_Lower_Or_No, whereas the save-time check in
                        // Check_TextBoxs uses Check_Date_IS_LowerEqual_Or_No.
                        if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(txtDt_EAnb.Text, dtSearch.Rows[0]["Dt"].ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان ایجاد ردیف وجود ندارد، انتقال بین انبار جاری قبل از آخرین انبارگردانی به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            txtDt_EAnb.Focus();
                            txtDt_EAnb.SelectAll();
                            return;
                        }
                    }
                    // ================================== 
                    ClassLayer.GlobalVars.Global_Search_Str = "";
                    // Seeds the shared global with the row's current item ID; after the modal
                    // dialog returns, the same global is read back as the chosen item.
                    ClassLayer.GlobalVars.Global_ID_tbl_Kala = Convert.ToInt64(dg["ID_tbl_Kala", dg.CurrentRow.Index].Value.ToString().Trim());
                    Search_Select.frmSearch_Select_Kala SW = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
                    SW.StartPosition = FormStartPosition.CenterParent;
                    SW.ShowDialog();
                    // A zero in the global after the dialog closes ends the handler with the row
                    // unchanged and no recalculation.
                    if (ClassLayer.GlobalVars.Global_ID_tbl_Kala == 0)
                        return;
                    // ============================تنظیمات تکرار کالا در سند
                    bool _repeat = false;
                    // The setting is stored as text and parsed with Convert.ToBoolean. When
                    // repeats are not allowed, choosing an item already in the grid adds one to
                    // that row's V_Asl instead of filling the current row; for example, if row 2
                    // holds the item with V_Asl 3 it becomes 4.
                    if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkRepeat_Kala_In_Factor"].ToString()) == false)
                    {
                        for (int i = 0, loopTo = dg.Rows.Count - 1; i <= loopTo; i++)
                        {
                            // Rows with a blank item ID, such as a freshly added row, are skipped
                            // in the duplicate scan.
                            if (dg["ID_tbl_Kala", i].Value.ToString().Trim() != "")
                            {
                                if (Convert.ToInt64(dg["ID_tbl_Kala", i].Value.ToString().Trim()) == ClassLayer.GlobalVars.Global_ID_tbl_Kala)
                                {
                                    _repeat = true;
                                    // Every row holding the chosen item is incremented, and Up_DG
                                    // runs after each increment.
                                    dg["V_Asl", i].Value = Convert.ToInt64(dg["V_Asl", i].Value.ToString()) + 1;
                                    Up_DG();
                                }
                            }
                        }
                    }
                    // ============================
                    if (_repeat == false)
                    {
                        // Fetches the chosen item; only name, code and ID are used below, and
                        // Rows[0] expects the ID to exist in tbl_Kala.
                        dtSearch = kala_class.select(@"SELECT ID_tbl_Kala,Name_Kala,Code_Kala,
                                                 Price_Kharid_Kala,Price_Kharid_Kala_Farei,
                                                 ID_tbl_Kala,D_Ma_Kala,D_Av_Kala,MO_Az_KH_Kala
                                                 FROM tbl_Kala " + " where ID_tbl_Kala=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                        dg["Name_Kala", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
                        dg["Code_Kala", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Kala"].ToString();
                        dg["ID_tbl_Kala", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Kala"].ToString();
                        // Unit loading gets the row's item ID and index, so it runs only after the
                        // ID cell is written.
                        Load_cmbVahed_DG(dg["ID_tbl_Kala", dg.CurrentRow.Index].Value.ToString(), dg.CurrentRow.Index, "0");
                    }
                    // Recalculates every row and the totals; null arguments are fine because
                    // dg_CellEndEdit never reads sender or e.
                    dg_CellEndEdit(null, null);
                }
                // Every path that does not return early ends with focus back on the grid.
                dg.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Rebuilds each row's total quantity Tedad from V_Asl, V_Fare and the item's unit
        /// conversion factors, fills Tedad_Radif_Str with those totals, then refreshes the summary
        /// boxes. Called as a grid event and directly from dg_CellDoubleClick.
        /// </summary>
        void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            LState.Text = "";
            Error_From_Tedad = "";
            // Declared outside the try so the catch block can name and reset the row that failed.
            int i = 0;
            try
            {
                // ************ Clear Tedad_Radif_Str
                Array.Resize(ref Tedad_Radif_Str, dg.Rows.Count);
                // Array.Resize also accepts the null left by Clear_Values. Repeat then replaces
                // the array with zeros, so no quantity from a removed or earlier row survives.
                double x = 0;
                Tedad_Radif_Str = Enumerable.Repeat(x, Tedad_Radif_Str.Length).ToArray();
                var loopTo = dg.Rows.Count - 1;
                while (i <= loopTo)
                {
                    if (dg["V_Asl", i].Value != null && dg["V_Asl", i].Value.ToString().Trim() != string.Empty)
                    {
                        // The marker is set just before parsing; if double.Parse throws, the catch
                        // sees "Converting_Tedad" and reports an invalid quantity for row i+1
                        // instead of the raw exception.
                        Error_From_Tedad = "Converting_Tedad";
                        Error_From_Tedad = double.Parse(dg["V_Asl", i].Value.ToString().Trim()).ToString();
                    }
                    else
                        dg["V_Asl", i].Value = "0";
                    // From here on a failure reaches the generic catch branch, because the marker
                    // no longer reads "Converting_Tedad".
                    Error_From_Tedad = "Converted_Tedad";
                    // A unit name of "0" or null means no unit is chosen; such a row keeps its
                    // previous Tedad and a zero in Tedad_Radif_Str.
                    if (dg["Vahede_Name", i].Value != null && dg["Vahede_Name", i].Value.ToString() != "0")
                    {
                        // Looks up the unit ID by name, doubling single quotes so a name
                        // containing one stays inside the SQL string literal.
                        dtSearch = anbar_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + dg["Vahede_Name", i].Value.ToString().Replace("'", "''") + "'");
                        // When the unit name is unknown, both entered quantities are zeroed and
                        // the sub-unit cell is locked; Tedad itself is not changed here.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            dg["V_Asl", i].Value = "0";
                            dg["V_Fare", i].Value = "0";
                            dg["V_Fare", i].ReadOnly = true;
                        }
                        else
                        {
                            dg["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();
                            // Fetches the item's conversion rows; the first row's
                            // ID_tblVahede_Asli is taken as the main unit, and an item with no
                            // rows throws at Rows[0] into the generic error branch.
                            dtSearch = kala_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                            // Main unit chosen: the total is the main quantity alone, and the
                            // sub-unit quantity is forced to 0 and locked.
                            if (dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString() == dg["ID_tblVahede_Kala", i].Value.ToString())
                            {
                                dg["Tedad", i].Value = dg["V_Asl", i].Value.ToString().Trim();
                                Tedad_Radif_Str[i] = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                                dg["V_Fare", i].Value = "0";
                                dg["V_Fare", i].ReadOnly = true;
                            }
                            else
                            {
                                // Sub-unit chosen: the sub-unit cell becomes editable and every
                                // conversion row whose sub-unit matches sets Tedad = V_Fare ×
                                // Zarib + V_Asl; for example V_Fare 2, Zarib 12, V_Asl 3 gives 27.
                                // If no row matches, Tedad keeps its old value.
                                dg["V_Fare", i].ReadOnly = false;
                                var loopTo1 = dtSearch.Rows.Count - 1;
                                for (int s = 0; s <= loopTo1; s++)
                                {
                                    if (dtSearch.Rows[s]["ID_tblVahede_Farei"].ToString() == dg["ID_tblVahede_Kala", i].Value.ToString())
                                    {
                                        // A null or blank V_Fare makes double.Parse throw, which
                                        // reaches the generic error branch.
                                        dg["Tedad", i].Value = double.Parse(dg["V_Fare", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[s]["Zarib"].ToString()) + double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                                        Tedad_Radif_Str[i] = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                                    }
                                }
                            }
                        }
                    }

                    i += 1;
                }

                // Totals are refreshed only after every row has been processed.
                Calculate_Factor();
            }
            catch (Exception ex)
            {
                // Quantity parse failure: the loop has stopped at row i, so later rows are not
                // recalculated; that row's three quantity cells are zeroed before the totals are
                // recomputed.
                if (Error_From_Tedad == "Converting_Tedad")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    dg["V_Asl", i].Value = "0";
                    dg["V_Fare", i].Value = "0";
                    dg["Tedad", i].Value = "0";
                    Calculate_Factor();
                    return;
                }
                // Other failures also refresh the totals before showing the exception text.
                Calculate_Factor();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Sums V_Asl into txtTedad_Asli and Tedad into txtTedad_Farei over all rows. For rows with
        /// V_Asl 3 and 5 and Tedad 27 and 5, the boxes read 8 and 32.
        /// </summary>
        void Calculate_Factor()
        {
            try
            {
                txtTedad_Asli.Text = "0";
                txtTedad_Farei.Text = "0";
                // An empty grid leaves both totals at 0.
                if (dg.Rows.Count <= 0)
                    return;
                for (int i = 0, loopTo = dg.Rows.Count - 1; i <= loopTo; i++)
                {
                    // The text boxes act as running accumulators, parsed and rewritten each step;
                    // a null or non-numeric cell throws, shows a message and leaves the sum
                    // reached so far.
                    txtTedad_Asli.Text = (double.Parse(txtTedad_Asli.Text.Trim()) + double.Parse(dg["V_Asl", i].Value.ToString())).ToString();
                    txtTedad_Farei.Text = (double.Parse(txtTedad_Farei.Text.Trim()) + double.Parse(dg["Tedad", i].Value.ToString())).ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Puts the form back into new-record state: identifiers, global selections, dates, combos,
        /// totals, the attached-documents table and the grid are all reset.
        /// </summary>
        void Clear_Values()
        {
            try
            {
                // Zero marks a new record; elsewhere a positive value means an existing record is
                // being edited.
                ID_tbl_EAnb1 = 0L;
                Create_Number_Rasid();
                txtN_EAnb.Enabled = true;
                ClassLayer.GlobalVars.Global_ID_tbl_Kala = 0L;
                ClassLayer.GlobalVars.Global_Number_Factor = 0L;
                txtAtf_Sanad.Text = "0";
                Variable_ID_tbl_S1 = 0L;
                txtDc_EAnb.Text = "";
                txtDt_EAnb.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                // The creation stamp is the Shamsi date, an underscore, then the 24-hour time, for
                // example a date followed by "_14:05:09".
                txtDt_Cr_EAnb.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                cmbAnbar_Mabda.Enabled = true;
                cmbAnbar_Magsad.Enabled = true;
                LState.Text = "";
                txtTedad_Asli.Text = "0";
                txtTedad_Farei.Text = "0";
                // The shared table is disposed and nulled only when present.
                if (ClassLayer.GlobalVars.dtPeyvast_Factors is object)
                {
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Dispose();
                    ClassLayer.GlobalVars.dtPeyvast_Factors = null;
                }
                // ************ Clear Tedad_Radif_Str
                Tedad_Radif_Str = null;
                // ************ 
                dg.Rows.Clear();
                // With rows cleared and Tedad_Radif_Str nulled, the next dg_CellEndEdit rebuilds
                // the array from scratch.
                dg.DataSource = null;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Confirms every grid item is linked to the destination warehouse, then to the source
        /// warehouse; it reports the first failing row and returns false. An empty grid returns
        /// true.
        /// </summary>
        bool Check_Exist_Kala_In_Anbar()
        {
            try
            {
                bool is_Exist_Kala_In_Anbar = false;
                for (int i = 0, loopTo = dg.Rows.Count - 1; i <= loopTo; i++)
                {
                    // *********** Kala By Anbar
                    dtAglam_Search = anbar_class.select("select ID_tbl_AnbarHa from tbl_Kala where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                    string[] Str_Anbar;
                    // The item's warehouse list is a dash-separated ID string; with "1-4-7" and
                    // destination 4 the row passes.
                    Str_Anbar = dtAglam_Search.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');
                    is_Exist_Kala_In_Anbar = false;
                    var loopTo1 = Str_Anbar.Length - 1;
                    for (int c = 0; c <= loopTo1; c++)
                    {
                        // Each segment is parsed with int.Parse; an empty or non-numeric segment,
                        // or an item missing from tbl_Kala, throws and the method returns false
                        // from the catch.
                        if (int.Parse(cmbAnbar_Magsad.SelectedValue.ToString()) == int.Parse(Str_Anbar[c]))
                        {
                            is_Exist_Kala_In_Anbar = true;
                            break;
                        }
                    }
                    // The destination pass covers every row before the source pass starts, so a
                    // destination failure is reported first.
                    if (is_Exist_Kala_In_Anbar == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " کالای وارد شده در ردیف " + (i + 1).ToString() + " به انبار مقصد انتخاب شده نمی تواند انتقال یابد. انبار مقصد از انبار های مرتبط با کالا نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // *********** 
                bool is_Exist_Anbar;
                is_Exist_Anbar = false;
                // Second pass, same item query repeated, this time against the source warehouse.
                for (int i = 0, loopTo2 = dg.Rows.Count - 1; i <= loopTo2; i++)
                {
                    // *********** Kala By Anbar
                    dtAglam_Search = anbar_class.select("select ID_tbl_AnbarHa from tbl_Kala where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                    string[] Str_Anbar;
                    Str_Anbar = dtAglam_Search.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');
                    is_Exist_Anbar = false;
                    var loopTo3 = Str_Anbar.Length - 1;
                    for (int c = 0; c <= loopTo3; c++)
                    {
                        if (int.Parse(cmbAnbar_Mabda.SelectedValue.ToString()) == int.Parse(Str_Anbar[c]))
                        {
                            is_Exist_Anbar = true;
                            break;
                        }
                    }
                    if (is_Exist_Anbar == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " کالای وارد شده در ردیف " + (i + 1).ToString() + " از انبار مبدا انتخاب شده نمی تواند انتقال یابد. انبار مبدا از انبار های مرتبط با کالا نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // Reached only when every row passed both passes.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception counts as failure after its message is shown.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Runs the save-time checks in a fixed order and returns false at the first failure after
        /// showing a message. Period checks that fail while editing an existing record also close
        /// the form.
        /// </summary>
        bool Check_TextBoxs()
        {
            try
            {
                // For an existing record, a false result from Chek_AllReady_Updated closes the
                // form flagged "Close_Without_Update" before any other check runs.
                if (ID_tbl_EAnb1 > 0 && EntegalAnbar_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_EAnb1) == false)
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return false;
                }

                // Blank or non-positive numbers are rejected; non-numeric text makes
                // Convert.ToInt64 throw into the catch.
                if (txtN_EAnb.Text.Trim() == "" || !(Convert.ToInt64(txtN_EAnb.Text.Trim()) > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره انتقال بین انبار وارد نشده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    txtN_EAnb.Focus();
                    txtN_EAnb.SelectAll();
                    return false;
                }
                // The number must be strictly below 999999999999999 (fifteen nines).
                if (!(Convert.ToInt64(txtN_EAnb.Text.Trim()) < 999999999999999L))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره انتقال بین انبار به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    txtN_EAnb.Focus();
                    txtN_EAnb.SelectAll();
                    return false;
                }
                if (cmbAnbar_Mabda.ValueMember == null && cmbAnbar_Mabda.ValueMember == "" && cmbAnbar_Mabda.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار مبدا انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    cmbAnbar_Mabda.Focus();
                    cmbAnbar_Mabda.SelectAll();
                    return false;
                }
                if (cmbAnbar_Magsad.ValueMember == null && cmbAnbar_Magsad.ValueMember == "" && cmbAnbar_Magsad.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار مقصد انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    cmbAnbar_Magsad.Focus();
                    cmbAnbar_Magsad.SelectAll();
                    return false;
                }
                // Source and destination must differ; a null SelectedValue throws into the catch.
                if (int.Parse(cmbAnbar_Mabda.SelectedValue.ToString()) == int.Parse(cmbAnbar_Magsad.SelectedValue.ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار مبدا و مقصد یکی انتخاب شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    cmbAnbar_Magsad.Focus();
                    cmbAnbar_Magsad.SelectAll();
                    return false;
                }

                // Format check first, then the fiscal-year range check below.
                if (Tarikh_Shamsi.Check_Date(txtDt_EAnb.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ انتقال بین انبار نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    txtDt_EAnb.Focus();
                    txtDt_EAnb.SelectAll();
                    return false;
                }

                if (Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt_EAnb.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ انتقال بین انبار در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    txtDt_EAnb.Focus();
                    txtDt_EAnb.SelectAll();
                    return false;
                }
                // Per row: an item must be chosen, its total must be positive, and it must not
                // repeat in a later row.
                for (int i = 0, loopTo = dg.Rows.Count - 1; i <= loopTo; i++)
                {
                    // A row fails if either the name is blank or the item ID is zero.
                    if (dg["Name_Kala", i].Value.ToString().Trim() == "" || Convert.ToInt64(dg["ID_tbl_Kala", i].Value.ToString().Trim()) == 0L)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کالا در ردیف " + (i + 1).ToString() + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        dg.Focus();
                        dg.Rows[i].Selected = true;
                        return false;
                    }

                    // Checks the combined total from dg_CellEndEdit, so a row with both V_Asl and
                    // V_Fare at 0 is rejected even though each entry is valid.
                    if (double.Parse(dg["Tedad", i].Value.ToString().Trim()) <= 0d)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد اصلی و فرعی در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        dg.Focus();
                        dg.Rows[i].Selected = true;
                        return false;
                    }

                    // Each row is compared only with later rows; if rows 1 and 3 hold the same
                    // item, the message names row 3 as already present in row 1.
                    for (int k = i + 1; k <= dg.Rows.Count - 1; k++)
                    {
                        if (dg["ID_tbl_Kala", i].Value.ToString() == dg["ID_tbl_Kala", k].Value.ToString())
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " کالای وارد شده در ردیف " + (k + 1).ToString() + " قبلا در ردیف  " + (i + 1).ToString() + " موجود می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                //-------------------------------------
                dtSearch = anbar_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                // Uses the latest cost-calculation end date for the current fiscal year, by ID;
                // with no such record the check is skipped.
                if (dtSearch.Rows.Count > 0)
                {
                    if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_EAnb.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ انتقال بین انبار قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        // When editing, the form is closed flagged "Close_With_Update"; for a new
                        // record only false is returned and the form stays open.
                        if (ID_tbl_EAnb1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            Close();
                            return false;
                        }

                        return false;
                    }
                }

                // By Anbar Gardani

                // --------:::: Check Is Insert Anbar G
                dtSearch = anbar_class.select("select top(1) Dt from tbl_Anb_G" + " where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                // Same pattern against the latest inventory count that produced a shortage or
                // surplus document.
                if (dtSearch.Rows.Count > 0)
                {
                    if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_EAnb.Text, dtSearch.Rows[0]["Dt"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ انتقال بین انبار قبل از آخرین انبار گردانی می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        if (ID_tbl_EAnb1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            Close();
                            return false;
                        }

                        return false;
                    }
                }
                // --------:::: End Check Is Insert Anbar G
                // --------:::: Check_Sanad_Ekhtetam
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmEntegal_Beyn_Anbar");
                // Any closing document of type Ekhtetamye for the fiscal year blocks saving.
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    if (ID_tbl_EAnb1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }

                    return false;
                }
                // --------:::: End Check_Sanad_Ekhtetam
                // --------:::: Check_Bastan_Hesab_Sod_Zyan
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmEntegal_Beyn_Anbar");
                // Any profit-and-loss account closing document for the fiscal year blocks saving
                // too.
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    if (ID_tbl_EAnb1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }

                    return false;
                }
                // --------:::: End Check_Bastan_Hesab_Sod_Zyan
                return true;
            }
            catch (Exception ss)
            {
                // Conversion or lookup failures anywhere above are shown and treated as a failed
                // check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ss.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
