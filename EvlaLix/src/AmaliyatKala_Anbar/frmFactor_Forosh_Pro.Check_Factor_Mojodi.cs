/*
 * Validates the rows of a sales invoice grid, then checks that the stock in each chosen warehouse
 * covers the quantities sold. Check_Factor walks the grid and checks each row's warehouse,
 * quantity, unit price, discount and amount cells. It also writes the numeric warehouse id into
 * each row. Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber later parses that id for every row, so
 * the rows must already hold numeric ids when it runs. Both methods use the shared row counter
 * field i. Each reports the first problem it finds in a message box and returns false.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;



namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        /// <summary>
        /// Returns true only when the grid has rows, the net total is above zero, and every row
        /// passes each check in turn; the first failing row shows its message and stops the scan.
        /// Any exception, such as a failed parse or a null cell read through ToString, is caught
        /// below and also gives false.
        /// </summary>
        private bool Check_Factor()
        {
            try
            {
                // i is a form field rather than a local, so the catch block can use it to find the
                // row that was being checked when the exception happened.
                this.i = 0;
                // The net total text is parsed after its thousands separators are removed, so
                // "1,250,000" is read as 1250000. The || stops before the parse when there are no
                // rows, so an empty grid takes this branch without parsing.
                if (this.DgFactor.Rows.Count <= 0 || double.Parse(this.txtMablagh_Khales_Radif.Text.Trim().Replace(",", "")) <= 0.0)
                {
                    // On an empty grid or a zero or negative total, the quantity, discount, tax,
                    // levy and total boxes are reset before the error is shown.
                    this.txtKol_Tedad_Farei.Text = "0";
                    this.TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
                    this.TMablagh_Maliyat.Text = "0";
                    this.TMablagh_Avarez.Text = "0";
                    this.txtMablagh_Khales_Radif.Text = "0";
                    this.TCount_Kol_Mablagh2.Text = "0";
                    this.TCount_Kol_Mablagh3.Text = "";
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ کالایی انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                while (this.i < this.DgFactor.Rows.Count)
                {
                    // These two cells are reset on every row visited, so rows before a failing row
                    // have already been changed when the method returns false.
                    this.DgFactor["Mablagh_Bah_Radif", this.i].Value = (object)"0";
                    this.DgFactor["Mogayese_Shode_Ast", this.i].Value = (object)"False";
                    // A missing warehouse name or the text "0" counts as no selection; both this
                    // branch and the else branch show the same row-numbered message.
                    if (this.DgFactor["Name_Anbar", this.i].Value != null && this.DgFactor["Name_Anbar", this.i].Value.ToString() != "0")
                    {
                        // The name goes into the SQL text with each single quote doubled, so a
                        // name such as O'Neil is sent as O''Neil inside the N'...' literal.
                        this.dtSearch = this.anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + this.DgFactor["Name_Anbar", this.i].Value.ToString().Replace("'", "''") + "'");
                        if (this.dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (this.i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The first matching id is stored as a string in the row; the stock check
                        // parses this cell with int.Parse.
                        this.DgFactor["ID_tbl_Anbar", this.i].Value = (object)this.dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                    }
                    else
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (this.i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // An empty quantity is rejected here before double.Parse below sees it; the
                    // next check rejects zero and negative quantities.
                    if (this.DgFactor["Tedad", this.i].Value.ToString().Trim() == string.Empty)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (this.i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (double.Parse(this.DgFactor["Tedad", this.i].Value.ToString().Trim()) <= 0.0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (this.i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The unit price cell must be present and greater than zero. An empty price is
                    // set to "0" before the error is shown, so the user sees a visible value in
                    // that cell.
                    if (this.DgFactor["Fi_Bed_Haz", this.i].Value.ToString().Trim() != string.Empty)
                    {
                        if (double.Parse(this.DgFactor["Fi_Bed_Haz", this.i].Value.ToString().Trim()) <= 0.0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت فی کالا در ردیف " + (this.i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else
                    {
                        this.DgFactor["Fi_Bed_Haz", this.i].Value = (object)"0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت فی کالا در ردیف " + (this.i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Both discount pairs must be non-null. Only null values are rejected here; an
                    // empty-string discount passes this check.
                    if (this.DgFactor["Takhfif_Radif_Megdar_Kala", this.i].Value == null || this.DgFactor["Takhfif_Radif_Darsad_Kala", this.i].Value == null)
                    {
                        this.DgFactor["Takhfif_Radif_Megdar_Kala", this.i].Value = (object)"0";
                        this.DgFactor["Takhfif_Radif_Darsad_Kala", this.i].Value = (object)"0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در تخفیف کالا در ردیف " + (this.i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (this.DgFactor["Takhfif_Radif_Megdar_Kala2", this.i].Value == null || this.DgFactor["Takhfif_Radif_Darsad_Kala2", this.i].Value == null)
                    {
                        this.DgFactor["Takhfif_Radif_Megdar_Kala2", this.i].Value = (object)"0";
                        this.DgFactor["Takhfif_Radif_Darsad_Kala2", this.i].Value = (object)"0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در تخفیف کالا در ردیف " + (this.i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Gross and net row amounts must be neither null nor blank; a bad pair is
                    // reset to "0" before the message appears.
                    if (this.DgFactor["Mablagh_Kol_Radif", this.i].Value == null || this.DgFactor["Mablagh_Kol_Radif", this.i].Value.ToString().Trim() == string.Empty || this.DgFactor["Mablagh_Khales_Radif", this.i].Value == null || this.DgFactor["Mablagh_Khales_Radif", this.i].Value.ToString().Trim() == string.Empty)
                    {
                        this.DgFactor["Mablagh_Kol_Radif", this.i].Value = (object)"0";
                        this.DgFactor["Mablagh_Khales_Radif", this.i].Value = (object)"0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ کل/ناخالص در ردیف " + (this.i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Both row amounts must be strictly positive; an amount of 0 fails here even
                    // when the row's quantity and price are valid.
                    if (double.Parse(this.DgFactor["Mablagh_Kol_Radif", this.i].Value.ToString().Trim()) <= 0.0 || double.Parse(this.DgFactor["Mablagh_Khales_Radif", this.i].Value.ToString().Trim()) <= 0.0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ کل/ناخالص در ردیف " + (this.i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    ++this.i;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The four discount cells of row i are zeroed whatever the cause of the exception,
                // and the exception text is then shown as it is.
                this.DgFactor["Takhfif_Radif_Megdar_Kala", this.i].Value = (object)"0";
                this.DgFactor["Takhfif_Radif_Darsad_Kala", this.i].Value = (object)"0";
                this.DgFactor["Takhfif_Radif_Megdar_Kala2", this.i].Value = (object)"0";
                this.DgFactor["Takhfif_Radif_Darsad_Kala2", this.i].Value = (object)"0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// For each row, this adds up the quantity of all rows with the same product and warehouse.
        /// It compares that sum with stock from fiscal-year start to the invoice date, then with
        /// stock over the whole fiscal year. Each comparison can stop the save, ask the user, or
        /// let the row pass. It returns true only when every row passes.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber()
        {
            try
            {
                this.i = 0;
                while (this.i < this.DgFactor.Rows.Count)
                {
                    // totalQuantity and editedRowIds are rebuilt for each row i, so rows that
                    // share a product and warehouse get the same sum computed again.
                    double totalQuantity = 0.0;
                    string editedRowIds = "";
                    for (int index = 0; index < this.DgFactor.Rows.Count; ++index)
                    {
                        // Rows match on both product id and warehouse id; row i always matches
                        // itself, so its own quantity is always counted.
                        if (long.Parse(this.DgFactor["ID_tbl_Kala", index].Value.ToString().Trim()) == long.Parse(this.DgFactor["ID_tbl_Kala", this.i].Value.ToString().Trim()) && int.Parse(this.DgFactor["ID_tbl_Anbar", index].Value.ToString().Trim()) == int.Parse(this.DgFactor["ID_tbl_Anbar", this.i].Value.ToString().Trim()))
                        {
                            // This branch runs when an old invoice is loaded and
                            // Check_Date_IS_Lower_Or_No returns false for the current and stored
                            // dates. Then the full row quantity is counted and the ids of saved
                            // lines are collected for the edit-aware stock call.
                            if (this.dtOld_Factor.Rows.Count > 0 && !this.Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(this.txtDate_Factor.Text, this.dtOld_Factor.Rows[0]["Dt_F"].ToString()))
                            {
                                totalQuantity += this.Tedad_Radif_Str[index];
                                // A comma goes in only between ids. If rows 0 and 2 qualify with
                                // line ids 11 and 14, the list becomes "11,14". Lines with id 0 or
                                // below, or any line while Save_Factor_For_Suspending is not "no",
                                // are left out.
                                if (index > 0 && editedRowIds.Length > 0 && long.Parse(this.DgFactor["ID_tbl_F_Aglm", index].Value.ToString().Trim()) > 0L && this.Save_Factor_For_Suspending == "no")
                                    editedRowIds += ",";
                                if (long.Parse(this.DgFactor["ID_tbl_F_Aglm", index].Value.ToString().Trim()) > 0L && this.Save_Factor_For_Suspending == "no")
                                    editedRowIds += this.DgFactor["ID_tbl_F_Aglm", index].Value.ToString();
                            }
                            else if (long.Parse(this.DgFactor["ID_tbl_F_Aglm", index].Value.ToString().Trim()) > 0L && this.Save_Factor_For_Suspending == "no")
                            {
                                // For a line already saved, only the change counts, taken from the
                                // stored Tedad. If 5 was saved and 8 is entered, the sum rises by
                                // 3; if 2 is entered, it falls by 3; an equal value adds nothing.
                                // The first result row is read, so the saved line must exist.
                                this.dtSearch1 = this.Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(this.DgFactor["ID_tbl_F_Aglm", index].Value.ToString().Trim()).ToString());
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
                    // The range runs from the fiscal-year start to the invoice date, with quotes
                    // in the date doubled. The form tag "@frmFactor_Forosh" is appended to the
                    // range text passed to the stored procedure.
                    string dateRange = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + this.txtDate_Factor.Text.Replace("'", "''") + "'";
                    this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(this.DgFactor["ID_tbl_Kala", this.i].Value.ToString().Trim()), int.Parse(this.DgFactor["ID_tbl_Anbar", this.i].Value.ToString().Trim()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", dateRange + "@frmFactor_Forosh");
                    bool skipYearCheck = false;
                    // If the summed quantity is above the balance up to the invoice date, a
                    // checked chkIsHavale fails at once. Then Alw_To_Mnus false fails. Otherwise
                    // the user is asked whether to go on.
                    if (totalQuantity > double.Parse(this.dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        string message;
                        if (this.chkIsHavale.Checked)
                        {
                            message = " موجودی کالای " + this.DgFactor["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                            message = message + " تا تاریخ فاکتور جاری : " + this.txtDate_Factor.Text + Environment.NewLine;
                            message = message + " جهت فروش و خروج از انبار کمتر می باشد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (!Convert.ToBoolean(this.dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            message = " موجودی کالای " + this.DgFactor["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                            message = message + " تا تاریخ فاکتور جاری : " + this.txtDate_Factor.Text + Environment.NewLine;
                            message = message + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        message = " موجودی کالای " + this.DgFactor["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                        message = message + " تا تاریخ فاکتور جاری : " + this.txtDate_Factor.Text + Environment.NewLine;
                        message = message + "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                        message = message + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                        DialogResult dialogResult = FarsiMessageBox.MsgBox.ShowMessage(0, message, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // A Yes result stops with false, and a No result sets skipYearCheck so the
                        // fiscal-year check below is skipped for this row. Any other result leaves
                        // skipYearCheck false, so the year check still runs.
                        if (dialogResult == DialogResult.Yes)
                            return false;
                        if (dialogResult == DialogResult.No)
                            skipYearCheck = true;
                    }
                    if (!skipYearCheck)
                    {
                        // The second check spans the whole fiscal year, from its start date to its
                        // end date, not just up to the invoice date.
                        string yearRange = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + ClassLayer.GlobalVars.Global_EndDate_SalMaly + "'";
                        // When saved line ids were collected, Mnd_Kala_WhenEdit receives them with
                        // "tbl_FF", so the balance can take the invoice's existing lines into
                        // account. Otherwise the plain Mnd_Kala call is used over the year range.
                        this.dtSearch = !(editedRowIds.Length > 0) ? ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(this.DgFactor["ID_tbl_Kala", this.i].Value.ToString().Trim()), int.Parse(this.DgFactor["ID_tbl_Anbar", this.i].Value.ToString().Trim()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", yearRange + "@frmFactor_Forosh") : ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_WhenEdit("Proc_Mnd_Kala_WhenEdit1", editedRowIds, "tbl_FF", long.Parse(this.DgFactor["ID_tbl_Kala", this.i].Value.ToString().Trim()), int.Parse(this.DgFactor["ID_tbl_Anbar", this.i].Value.ToString().Trim()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", yearRange + "@frmFactor_Forosh");
                        // The same three outcomes apply as in the dated check. A checked
                        // chkIsHavale fails, and a missing Alw_To_Mnus permission fails. Otherwise
                        // the question is asked, and only a Yes result returns false.
                        if (totalQuantity > double.Parse(this.dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            string message;
                            if (this.chkIsHavale.Checked)
                            {
                                message = " موجودی کالای " + this.DgFactor["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                                message = message + "در حالت کلی" + Environment.NewLine;
                                message = message + " جهت فروش و خروج از انبار کمتر می باشد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (!Convert.ToBoolean(this.dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                message = " موجودی کالای " + this.DgFactor["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                                message = message + "در حالت کلی" + Environment.NewLine;
                                message = message + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            message = " موجودی کالای " + this.DgFactor["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                            message = message + "در حالت کلی" + Environment.NewLine;
                            message = message + "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                            message = message + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult dialogResult = FarsiMessageBox.MsgBox.ShowMessage(0, message, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (dialogResult == DialogResult.Yes)
                                return false;
                        }
                    }
                    // i advances only after both checks pass or are skipped, so a false return
                    // leaves i on the row that failed.
                    ++this.i;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Parse failures in id or quantity cells, and an empty result from a stock or
                // Tedad query, all end here with the exception text and false.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
