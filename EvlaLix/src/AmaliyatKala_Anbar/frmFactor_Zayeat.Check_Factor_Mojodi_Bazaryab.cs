/*
 * Validates the rows of the factor grid `DG` and computes the marketer commission for the form.
 * Each check walks the grid rows and returns true to let processing go on. On a problem it shows a
 * `MsgBox` and returns false, and any exception it catches is also turned into a message and
 * false. The stock checks sum the quantities of all rows that hold the same product and compare
 * that sum with the remaining stock returned by stored procedures. They read the per-row
 * quantities from `Tedad_Radif_Str`, which must therefore hold an entry for every grid row index.
 * The shared fields `dtSearch`, `dtSearch1` and `Error_Fi` are reused as scratch storage across
 * these methods, so their contents after a call reflect only the last step that wrote them.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Linq;
using System.Windows.Forms;
using c = ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Zayeat : Form
    {
        /// <summary>
        /// Returns true only when the grid has rows, the net amount is positive, and every row has
        /// a positive quantity, a positive unit price and non-null discount cells. It stops at the
        /// first bad row and reports its 1-based row number.
        /// </summary>
        private bool Check_Factor()
        {
            // These two fields act as progress markers that the catch block reads to tell which
            // field failed to parse, so they must be cleared before any parsing starts.
            Error_From_Tedad = "";
            Error_Fi = "";
            // `j` is declared outside the `try` so the catch block can still tell which row was
            // being checked when an exception was thrown.
            int j = 0;
            try
            {
                // If the net-amount text is not numeric, `double.Parse` throws and control reaches
                // the catch block with `j` still 0.
                if (DG.Rows.Count <= 0 || double.Parse(txtMablagh_Khales_Radif.Text.Trim().Replace(",", "")) <= 0)
                {
                    // The totals are reset to zero so the form does not keep showing amounts for
                    // an empty or zero-valued factor.
                    txtKol_Tedad_Farei.Text = "0";
                    TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
                    TMablagh_Maliyat.Text = "0";
                    TMablagh_Avarez.Text = "0";
                    txtMablagh_Khales_Radif.Text = "0";
                    TCount_Kol_Mablagh2.Text = "0";
                    TCount_Kol_Mablagh3.Text = "";
                    MsgBox.ShowMessage(0, ".هیچ کالایی انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                for (; j < DG.Rows.Count; j++)
                {
                    if (DG["Tedad", j].Value.ToString().Trim() == string.Empty)
                    {
                        MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (j + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (double.Parse(DG["Tedad", j].Value.ToString().Trim()) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (j + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (DG["Tedad", j].Value.ToString().Trim() != string.Empty)
                    {
                        if (double.Parse(DG["Tedad", j].Value.ToString().Trim()) <= 0)
                        {
                            MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (j + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    if (DG["Fi_Bed_Haz", j].Value.ToString().Trim() != string.Empty)
                    {
                        // The marker is set before the parse, so if the comma-stripped price text
                        // is not a number, the catch block sees "Converting_Fi" and reports a
                        // price error for row `j`.
                        Error_Fi = "Converting_Fi";
                        Error_Fi = double.Parse(DG["Fi_Bed_Haz", j].Value.ToString().Replace(",", "").Trim()).ToString();
                        if (double.Parse(DG["Fi_Bed_Haz", j].Value.ToString().Trim()) <= 0)
                        {
                            MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت فی کالا در ردیف " + (j + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty price cell is written back as "0" before the row is rejected,
                        // leaving a numeric value in the cell.
                        DG["Fi_Bed_Haz", j].Value = "0";
                        MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت فی کالا در ردیف " + (j + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Once the price has parsed, the marker changes, so a later exception in this
                    // row or the next is not reported as a price error.
                    Error_Fi = "Converted_Fi";
                    // Both discount cells are checked for null, and both are reset to "0" if
                    // either one is missing.
                    if (DG["Takhfif_Radif_Megdar_Kala", j].Value == null || DG["Takhfif_Radif_Darsad_Kala", j].Value == null)
                    {
                        DG["Takhfif_Radif_Megdar_Kala", j].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala", j].Value = "0";
                        MsgBox.ShowMessage(0, ".مقدار وارد شده در تخفیف کالا در ردیف " + (j + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Whatever the cause, the discount cells of the failing row `j` are reset before
                // the specific message is chosen.
                DG["Takhfif_Radif_Megdar_Kala", j].Value = "0";
                DG["Takhfif_Radif_Darsad_Kala", j].Value = "0";
                if (Error_From_Tedad == "Converting_Tedad")
                {
                    MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (j + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    DG["Tedad", j].Value = "0";
                    return false;
                }
                // The price cell and both derived price columns of the failing row are zeroed so
                // no stale price stays in the grid.
                if (Error_Fi == "Converting_Fi")
                {
                    MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت فی کالا در ردیف " + (j + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    DG["Fi_Bed_Haz", j].Value = "0";
                    DG["Fi_Ba_Takh", j].Value = "0";
                    DG["Fi_Ba_Haz", j].Value = "0";
                    return false;
                }
                // Any other failure lands here. For example, if row 2 has the quantity "abc",
                // `Error_Fi` still holds "Converted_Fi" from row 1, so the raw exception text is
                // shown instead of a field message.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        private void btnEzafat_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// For each row, totals the quantity of that row's product across the whole grid and checks
        /// it against stock twice. The first check uses the selected warehouse up to the factor
        /// date, and the second uses the row's own warehouse over the whole fiscal year. If stock
        /// is short and negative stock is not allowed, the method fails. If negative stock is
        /// allowed, the user is asked whether to continue.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber()
        {
            try
            {
                double Tedad_Factor = 0;
                string List_ID_Ezafat_Kosoorat = "";
                for (int i = 0; i < DG.Rows.Count; i++)
                {
                    //Darim haman kala ra gast midahim
                    //bad in kala ra tekrari dar faktor mikhahad va baraye in agar mojoodi kafi nadashta bashad 
                    //bayad vared mahdodiyat shavad
                    Tedad_Factor = 0;
                    // The comma-separated list of saved line ids is rebuilt for every row `i`. It
                    // decides which stored procedure the fiscal-year check uses.
                    List_ID_Ezafat_Kosoorat = "";
                    for (int k = 0; k < DG.Rows.Count; k++)
                    {
                        // Row `i` also matches itself, so the total always includes its own
                        // quantity. For example, two rows of the same product with 3 and 4 units
                        // give 7 for both rows.
                        if (long.Parse(DG["ID_tbl_Kala", k].Value.ToString().Trim()) == long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()))
                        {
                            // When an old factor is loaded and the date check against its `Dt_Z`
                            // value returns false, the full row quantities are counted and the
                            // saved line ids are collected for the edit-aware stock procedure.
                            if (dtOld_Factor.Rows.Count > 0 && !Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(txtDate_Factor.Text, dtOld_Factor.Rows[0]["Dt_Z"].ToString()))
                            {
                                Tedad_Factor += Tedad_Radif_Str[k];
                                // A separator is added only when the list already has an id and
                                // this row has a saved id, so saved ids 12 and 15 produce "12,15".
                                if (k > 0 && List_ID_Ezafat_Kosoorat.Length > 0 && long.Parse(DG["ID_tbl_F_Aglm", k].Value.ToString().Trim()) > 0)
                                    List_ID_Ezafat_Kosoorat += ",";
                                if (long.Parse(DG["ID_tbl_F_Aglm", k].Value.ToString().Trim()) > 0)
                                    List_ID_Ezafat_Kosoorat += DG["ID_tbl_F_Aglm", k].Value.ToString();
                            }
                            else
                            {
                                if (long.Parse(DG["ID_tbl_F_Aglm", k].Value.ToString().Trim()) > 0)
                                {
                                    // For a row that already exists in `tbl_F_Aglm`, only the
                                    // change from the stored quantity counts. Stored 5 and now 8
                                    // adds 3; stored 5 and now 3 subtracts 2; an equal quantity
                                    // adds nothing.
                                    dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm="
                                                                    + long.Parse(DG["ID_tbl_F_Aglm", k].Value.ToString().Trim()));
                                    if (Tedad_Radif_Str[k] > double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                        Tedad_Factor += (Tedad_Radif_Str[k] - double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()));
                                    if (Tedad_Radif_Str[k] < double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                        Tedad_Factor -=  double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()) - Tedad_Radif_Str[k];
                                }
                                else
                                    Tedad_Factor += Tedad_Radif_Str[k];
                            }
                        }
                    }
                    //Mohasebe mojodi ba estefade az yek function
                    Error_Fi = "'" + c.Global_BeginDate_SalMaly + "' AND '" + txtDate_Factor.Text + "'";
                    // `Error_Fi` is reused here to pass a quoted date range, from the fiscal-year
                    // start to the factor date, tagged with "@frmFactor_Zayeat". The warehouse
                    // comes from `cmbAnbar`, not from the row.
                    dtSearch = c.Exec_Proc_Func_Sql_class.Mnd_Kala(
                        "Proc_Mnd_Kala",
                        long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()),
                        int.Parse(cmbAnbar.SelectedValue.ToString()),
                        c.Global_ID_tbl_SalMaly,
                        "One_To_Date",
                        Error_Fi + "@frmFactor_Zayeat"
                        );
                    // Remaining stock is read from the first row of the result, so the procedure
                    // must return at least one row. `Alw_To_Mnus` decides whether running short is
                    // a hard stop or a question to the user.
                    if (Tedad_Factor > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        string Error;
                        //If there is not allowed to go into minus state inventory
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            Error = " موجودی کالای " + DG["Name_Kala", i].Value.ToString().Trim() + Environment.NewLine;
                            Error += " تا تاریخ فاکتور جاری : " + txtDate_Factor.Text + Environment.NewLine;
                            Error += " جهت ضایعات کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        string msg = " موجودی کالای " + DG["Name_Kala", i].Value.ToString().Trim() + Environment.NewLine;
                        msg += " تا تاریخ فاکتور جاری : " + txtDate_Factor.Text + Environment.NewLine;
                        msg += "،جهت ضایعات کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                        msg += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                        // A Yes result ends the whole check with false; any other result goes on
                        // to the fiscal-year check for this row.
                        DialogResult DR = MsgBox.ShowMessage(0, msg, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (DR == DialogResult.Yes)
                            return false;
                    }
                    // The second check spans the whole fiscal year, so a shortage that only
                    // appears after the factor date is also caught.
                    Error_Fi = "'" + c.Global_BeginDate_SalMaly + "' AND '" + c.Global_EndDate_SalMaly + "'";
                    // With no saved line ids, plain remaining stock is asked for the row's own
                    // warehouse from `ID_tbl_Anbar`.
                    if (!(List_ID_Ezafat_Kosoorat.Length > 0))
                    {
                        dtSearch = c.Exec_Proc_Func_Sql_class.Mnd_Kala(
                            "Proc_Mnd_Kala",
                            long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()),
                            int.Parse(DG["ID_tbl_Anbar", i].Value.ToString().Trim()),
                            c.Global_ID_tbl_SalMaly,
                            "One_To_Date",
                            Error_Fi + "@frmFactor_Zayeat"
                            );
                    }
                    else
                    {
                        // With saved line ids, the edit variant receives the id list and the table
                        // name "tbl_FF", alongside the same product, warehouse and year arguments.
                        dtSearch = c.Exec_Proc_Func_Sql_class.Mnd_Kala_WhenEdit(
                        "Proc_Mnd_Kala_WhenEdit1",
                        List_ID_Ezafat_Kosoorat,
                        "tbl_FF",
                        long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()),
                        int.Parse(DG["ID_tbl_Anbar", i].Value.ToString().Trim()),
                        c.Global_ID_tbl_SalMaly,
                        "One_To_Date",
                        Error_Fi + "@frmFactor_Zayeat"
                        );
                    }

                    // Same decision as the date-bounded check, except the messages show a general
                    // shortage text in place of the factor date. `Error_Fi` again serves as the
                    // message buffer.
                    if (Tedad_Factor > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            Error_Fi = " موجودی کالای " + DG["Name_Kala", i].Value.ToString().Trim() + Environment.NewLine;
                            Error_Fi += "در حالت کلی" + Environment.NewLine;
                            Error_Fi += " جهت ضایعات کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Error_Fi, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        Error_Fi = " موجودی کالای " + DG["Name_Kala", i].Value.ToString().Trim() + Environment.NewLine;
                        Error_Fi += "در حالت کلی" + Environment.NewLine;
                        Error_Fi += "،جهت ضایعات کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                        Error_Fi += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                        DialogResult DR1 = MsgBox.ShowMessage(0, Error_Fi, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (DR1 == DialogResult.Yes)
                            return false;
                        else if (DR1 == DialogResult.No)
                            continue;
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
        /// A reduced form of the stock check. Saved rows always count only their change from the
        /// stored quantity, and there is no date branch and no line-id list. Only the date-bounded
        /// check runs, through "Proc_Mnd_Kala1" against the warehouse selected in `cmbAnbar`.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1()
        {
            try
            {
                double Tedad_Factor = 0;
                for (int i = 0; i < DG.Rows.Count; i++)
                {
                    //Darim haman kala ra gast midahim
                    //bad in kala ra tekrari dar faktor mikhahad va baraye in agar mojoodi kafi nadashta bashad 
                    //bayad vared mahdodiyat shavad
                    Tedad_Factor = 0;
                    // Same grouping as the other stock check: every row with the same
                    // `ID_tbl_Kala` adds to the total for row `i`, including row `i` itself.
                    for (int k = 0; k < DG.Rows.Count; k++)
                    {
                        if (long.Parse(DG["ID_tbl_Kala", k].Value.ToString().Trim()) == long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()))
                        {
                            // A positive `ID_tbl_F_Aglm` marks a row already stored. Its net
                            // change is used, for example stored 10 and now 6 reduces the total by
                            // 4.
                            if (long.Parse(DG["ID_tbl_F_Aglm", k].Value.ToString().Trim()) > 0)
                            {
                                dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm="
                                                                + long.Parse(DG["ID_tbl_F_Aglm", k].Value.ToString().Trim()));
                                if (Tedad_Radif_Str[k] > double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                    Tedad_Factor += (Tedad_Radif_Str[k] - double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()));
                                if (Tedad_Radif_Str[k] < double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                    Tedad_Factor -= double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()) - Tedad_Radif_Str[k];
                            }
                            else
                            {
                                Tedad_Factor +=  Tedad_Radif_Str[k];
                            }
                        }
                    }
                    //Mohasebe mojodi ba estefade az yek function
                    Error_Fi = "'" + c.Global_BeginDate_SalMaly + "' AND '" + txtDate_Factor.Text + "'";
                    dtSearch = c.Exec_Proc_Func_Sql_class.Mnd_Kala(
                        "Proc_Mnd_Kala1",
                        long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()),
                        int.Parse(cmbAnbar.SelectedValue.ToString()),
                        c.Global_ID_tbl_SalMaly,
                        "One_To_Date",
                        Error_Fi + "@frmFactor_Zayeat"
                        );
                    // A Yes result returns false. Any other answer moves on to the next row, so
                    // later rows are still checked.
                    if (Tedad_Factor > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        string Error;
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            Error = " موجودی کالای " + DG["Name_Kala", i].Value.ToString().Trim() + Environment.NewLine;
                            Error += " تا تاریخ فاکتور جاری : " + txtDate_Factor.Text + Environment.NewLine;
                            Error += " جهت ضایعات کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        string msg = " موجودی کالای " + DG["Name_Kala", i].Value.ToString().Trim() + Environment.NewLine;
                        msg += " تا تاریخ فاکتور جاری : " + txtDate_Factor.Text + Environment.NewLine;
                        msg += "،جهت ضایعات کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                        msg += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                        DialogResult DR = MsgBox.ShowMessage(0, msg, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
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
        /// The `try` body returns true straight away, so this method never blocks the caller.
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
        /// For each row, reads the product's purchase data from `tbl_Kala` and compares its
        /// sub-unit purchase price with the row's discounted unit price. If the row price is lower
        /// and the product's `Fo_Payn_Kh_No` flag is set, the method fails; otherwise the user is
        /// asked whether to continue.
        /// </summary>
        private bool Check_Gimat_Forosh_Az_Kharid_Payin_Ast()
        {
            try
            {
                for (int i = 0; i < DG.Rows.Count; i++)
                {
                    // The product id is parsed to `long` before it is put into the query text.
                    // `Price_Kharid_Kala` is selected but not used in the comparison.
                    dtSearch = Aglam_Factor_class.select(@"select Fo_Payn_Kh_No,Price_Kharid_Kala,Price_Kharid_Kala_Farei
                                                         from tbl_Kala  
                                                         where ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                    // Commas are stripped from the grid price before parsing. For example, a
                    // purchase price of 12000 against a row price of "10,000" (10000) triggers the
                    // check.
                    if (double.Parse(dtSearch.Rows[0]["Price_Kharid_Kala_Farei"].ToString()) > double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", "")))
                    {
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Fo_Payn_Kh_No"].ToString()))
                        {
                            MsgBox.ShowMessage(0, "در ردیف شماره  " + (i + 1).ToString() + " قیمت ضایعات کالا از قیمت خرید کالا کوچکتر وارد شده است و کالا اجازه این عملیات را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // A Yes result stops the check with false; any other answer moves on to
                        // the next row.
                        DialogResult DR = MsgBox.ShowMessage(0, "در ردیف شماره  " + (i + 1).ToString() + " قیمت ضایعات کالا از قیمت خرید کالا کوچکتر وارد شده است. آیا مایل به ادامه عملیات می باشید؟", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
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
        /// Computes the marketer commission from the total amount using up to two percentage tiers
        /// stored for the marketer. It writes the commission into `txtPorsant_Bzy` and a fixed
        /// bonus into `factor_Zayeat_class._Pdsh_Bzy`.
        /// </summary>
        private void Mohasebe_Darsad_Forosh_Bazaryab()
        {
            try
            {
                // The commission starts at "0", so every early exit leaves zero displayed.
                txtPorsant_Bzy.Text = "0";
                // The emptiness and "0" tests run before `long.Parse`, so an empty box skips the
                // calculation instead of throwing.
                if ((txtID_tbl_TarafHesab_Bzy.Text.Trim() != "") && (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0") && (long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0))
                {
                    bool Chk_1Va2 = false;
                    double Kesr = 0;
                    double Mablagh_Porsant = 0;
                    // `Mablagh` is a class field, so the parsed total also stays available after
                    // this method returns.
                    Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                    if (Mablagh <= 0)
                    {
                        txtPorsant_Bzy.Text = "0";
                        return;
                    }
                    // The id from `txtID_tbl_TarafHesab_Bzy` is matched against `ID_tbl_Bzy`, and
                    // all tier limits, percentages and flags come from the first returned row.
                    dtSearch = Tarafhesab_class.select(@"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on
                                                            tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()));
                    // With `State_Pors` false the method returns while the commission is still
                    // "0", before `_Pdsh_Bzy` is reset, so that field keeps its previous value.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()))
                        return;
                    // Tier 2 is tested first. Each range excludes its lower bound and includes its
                    // upper one, so an amount exactly equal to `A2_MB_S_Bzy` falls outside tier 2.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                    {
                        if (Mablagh > double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString()) &&
                        Mablagh <= double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                        {
                            // For example, an amount of 3,000,000 with a `D_F2_Bzy` of 2 gives
                            // 60,000. `Math.Round` uses the default round-half-to-even rule, so
                            // 12,344.5 becomes 12,344.
                            Kesr = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString())) / 100;
                            Mablagh_Porsant += Math.Round(Kesr);
                            Chk_1Va2 = true;
                        }
                        else
                        {
                            // Tier 1 is tried only when the amount is outside the tier-2 range.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                            {
                                if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())
                                    && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                                {
                                    Kesr = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString())) / 100;
                                    Mablagh_Porsant += Math.Round(Kesr);
                                    Chk_1Va2 = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With tier 2 disabled, only the tier-1 range can apply.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                        {
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())
                                && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                            {
                                Kesr = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString())) / 100;
                                Mablagh_Porsant += Math.Round(Kesr);
                                Chk_1Va2 = true;
                            }
                        }
                    }
                    // An amount above the tier-2 upper limit, with no tier matched and tier 2
                    // enabled, still gets the tier-2 percentage. For example, 6,000,000 at 2
                    // percent gives 120,000. `Chk_1Va2` ensures at most one percentage is ever
                    // added.
                    if (!Chk_1Va2 && Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                    {
                        Kesr = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString())) / 100;
                        Mablagh_Porsant += Math.Round(Kesr);
                        Chk_1Va2 = true;
                    }
                    // The bonus is cleared before it is set, so an amount at or below
                    // `T2_MB_S_Bzy` leaves no bonus from an earlier calculation.
                    factor_Zayeat_class._Pdsh_Bzy = 0;
                    // The fixed bonus applies only when `chk_PAD` is set and the amount is above
                    // `T2_MB_S_Bzy`, whether or not tier 2 is enabled.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                    {
                        if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                        {
                            factor_Zayeat_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                        }
                    }
                    txtPorsant_Bzy.Text = Mablagh_Porsant.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any parse or query failure leaves the commission at zero before the error text
                // is shown.
                txtPorsant_Bzy.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
