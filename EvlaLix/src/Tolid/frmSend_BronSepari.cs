/*
 * Validates a dispatch record before it is saved: its number, counterparty and date, the locks on
 * the accounting period, each item row in the grid dg, and whether each item has enough stock.
 * Check_TextBoxs checks the header fields and the grid, and writes each row's resolved warehouse
 * ID back into the grid. Check_Mnd_Kala1 reads those IDs, together with the Tedad_Radif_Nahayi
 * quantities, to compare requested amounts with stock. Check_TextBoxs1 repeats only the lock
 * checks, using the stored date of the record being edited. All three overwrite the shared
 * dtSearch field, report problems through MsgBox, and turn any exception into a message and a
 * false result.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DorlaRex;
using FarsiMessageBox;
using System.Data.SqlClient;

namespace EvlaLix.Tolid
{
    public partial class frmSend_BronSepari : Form
    {
        /// <summary>
        /// Returns true only when every grid row's item/warehouse pair passes two stock checks:
        /// first against stock up to the form's date, then against stock over the whole fiscal
        /// year. A shortfall on an item that is not allowed negative stock stops the check. If
        /// negative stock is allowed, the user is asked whether to continue.
        /// </summary>
        private bool Check_Mnd_Kala1()
        {
            try
            {
                // yy indexes the row being judged, xxx_For_Update is reused first as range text
                // and then as message text, and ccc holds the net quantity this form adds for the
                // current item/warehouse pair.
                int yy = 0;
                string xxx_For_Update = "";
                double ccc = 0;
                // قبل از تست کالا ها اول سلول ویرایش میشود
                dg_CellEndEdit(null, null);
                // The date is checked here because it becomes the upper bound of the first stock
                // query; an invalid date would make that range meaningless.
                if (tarikh_shamsi.Check_Date(txtDt_BS_Tld.Text) == false)
                {
                    MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_BS_Tld.Focus();
                    txtDt_BS_Tld.SelectAll();
                    return false;
                }
                yy = 0;
                // yy is advanced by hand at the end of the body or in the early continue. Each
                // exit path must move it forward, or the loop would repeat the same row.
                while (yy < dg.Rows.Count)
                {
                    ccc = 0;
                    // Scans every row, not just rows after yy, so each row sharing yy's item ID
                    // and warehouse ID adds to the same total. A pair that appears on several rows
                    // is therefore checked once per row, each time with the full group total.
                    for (int i = 0; i < dg.Rows.Count; i++)
                    {
                        // Both IDs are parsed from cell text. A blank or non-numeric cell throws,
                        // the catch block reports it, and the method returns false.
                        if (long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()) == long.Parse(dg["ID_tbl_Kala_Mavad", yy].Value.ToString().Trim()) && int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString().Trim()) == int.Parse(dg["ID_tbl_Anbar_Mavad", yy].Value.ToString().Trim()))
                        {
                            // A positive ID_tbl_F_Aglm marks a row that already has a saved
                            // record. Only the change from its stored Tedad counts against stock,
                            // because the stored amount is already reflected in the stock figure.
                            if (long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()) > 0)
                            {
                                // dtSearch1 is read at Rows[0] with no row-count check. A missing
                                // record throws, the catch block reports it, and the method
                                // returns false.
                                dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + dg["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                                // The two branches add the difference when the quantity grew and
                                // subtract it when it shrank, so the net effect is ccc += new −
                                // stored. Example: stored 8, new 10 adds 2; stored 8, new 5
                                // subtracts 3; equal values add nothing.
                                if (Tedad_Radif_Nahayi[i] > double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                {
                                    ccc = ccc + (Tedad_Radif_Nahayi[i] - double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()));
                                }
                                else if (Tedad_Radif_Nahayi[i] < double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                {
                                    ccc = ccc - (double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()) - Tedad_Radif_Nahayi[i]);
                                }
                            }
                            else
                            {
                                // A row with no saved record counts in full. Example: a new row of
                                // 5 plus an existing row grown from 8 to 10 gives ccc = 5 + 2 = 7
                                // for that pair.
                                ccc = ccc + Tedad_Radif_Nahayi[i];
                            }
                        }
                    }
                    // Builds a quoted range from the fiscal-year start date to the form's date.
                    // The form name, after an @, is appended in the same argument passed to
                    // Mnd_Kala.
                    xxx_For_Update = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt_BS_Tld.Text + "'";
                    // Proc_Mnd_Kala1 is expected to return at least one row with Mnd_Kala (stock)
                    // and Alw_To_Mnus (negative-stock permission). Both are read from Rows[0]
                    // without a count check.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dg["ID_tbl_Kala_Mavad", yy].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar_Mavad", yy].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", xxx_For_Update + "@frmSend_BronSepari");
                    // The comparison is strict, so using exactly the available stock passes.
                    // Example: ccc 7 against Mnd_Kala 7 passes; against 6 it fails.
                    if (ccc > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        // Alw_To_Mnus is converted with Convert.ToBoolean from its text form, so
                        // the procedure must return text that this conversion accepts, such as
                        // True or False. Anything else throws into the catch block.
                        if (Convert.ToBoolean((dtSearch.Rows[0]["Alw_To_Mnus"].ToString())) == false)
                        {
                            xxx_For_Update = " موجودی کالای " + dg["Name_Kala_Mavad", yy].Value.ToString().Trim() + Environment.NewLine;
                            xxx_For_Update = xxx_For_Update + " تا تاریخ ارسال برون سپاری جاری : " + txtDt_BS_Tld.Text + Environment.NewLine;
                            xxx_For_Update = xxx_For_Update + " جهت استفاده کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, xxx_For_Update, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            xxx_For_Update = " موجودی کالای " + dg["Name_Kala_Mavad", yy].Value.ToString().Trim() + Environment.NewLine;
                            xxx_For_Update = xxx_For_Update + " تا تاریخ ارسال برون سپاری جاری : " + txtDt_BS_Tld.Text + Environment.NewLine;
                            xxx_For_Update = xxx_For_Update + "،جهت استفاده کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                            xxx_For_Update = xxx_For_Update + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            // The YesNo dialog has Button2 as the default, and the button captions
                            // are passed as separate text arguments. Only the returned
                            // DialogResult decides the branch below.
                            DialogResult DRR = MsgBox.ShowMessage(0, xxx_For_Update, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // A Yes result ends the whole check with false, so saving does not go
                            // ahead.
                            if (DRR == DialogResult.Yes)
                            {
                                return false;
                            }
                            else if (DRR == DialogResult.No)
                            {
                                // A No result moves to the next row straight away and skips the
                                // whole-year check for this row. Any other result falls through to
                                // that check.
                                yy = yy + 1;
                                continue;
                            }
                        }
                    }
                    // The second range covers the full fiscal year, from its start date to its end
                    // date. This catches a shortfall that appears only after the form's date, for
                    // example when later dispatches already use the stock.
                    xxx_For_Update = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + ClassLayer.GlobalVars.Global_EndDate_SalMaly + "'";
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dg["ID_tbl_Kala_Mavad", yy].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar_Mavad", yy].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", xxx_For_Update + "@frmSend_BronSepari");
                    // Uses the same ccc total as the dated check, so the two checks differ only in
                    // the date range sent to the procedure.
                    if (ccc > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        if (Convert.ToBoolean((dtSearch.Rows[0]["Alw_To_Mnus"].ToString())) == false)
                        {
                            xxx_For_Update = " موجودی کالای " + dg["Name_Kala_Mavad", yy].Value.ToString().Trim() + Environment.NewLine;
                            xxx_For_Update = xxx_For_Update + " در حالت کلی " + Environment.NewLine;
                            xxx_For_Update = xxx_For_Update + " جهت استفاده کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, xxx_For_Update, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            xxx_For_Update = " موجودی کالای " + dg["Name_Kala_Mavad", yy].Value.ToString().Trim() + Environment.NewLine;
                            xxx_For_Update = xxx_For_Update + " در حالت کلی " + Environment.NewLine;
                            xxx_For_Update = xxx_For_Update + "،جهت استفاده کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                            xxx_For_Update = xxx_For_Update + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            // This dialog uses the same captions as the dated check. A No result,
                            // or any other result, reaches the yy increment below.
                            DialogResult DRR = MsgBox.ShowMessage(0, xxx_For_Update, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (DRR == DialogResult.Yes)
                            {
                                return false;
                            }
                        }
                    }
                    // Moves to the next row after both checks pass or the user chooses to
                    // continue.
                    yy = yy + 1;
                }
                // Reached only after every row has passed or been accepted by the user. An empty
                // grid never enters the loop and returns true here.
                return true;
            }
            catch (Exception ex)
            {
                // Parse failures, empty query results and database errors all end here as a
                // message and a false result, so the caller never sees an exception.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Runs only the record-lock checks, and judges them against the date stored in
        /// dtOld_BS_Tolid rather than the date now typed in the text box. A record whose saved date
        /// falls in a locked period is therefore refused even if its date has been changed.
        /// </summary>
        private bool Check_TextBoxs1()
        {
            try
            {
                // A positive ID_tbl_BS_Tld1 means an existing record is being edited. Only then is
                // it compared with the snapshot in dt_Old_Update.
                if (ID_tbl_BS_Tld1 > 0)
                {
                    if (BronSepari_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_BS_Tld1) == false)
                    {
                        // When Chek_AllReady_Updated returns false, the flag is set to
                        // Close_Without_Update before this.Close(), so the value is already in
                        // place while the form closes.
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                }
                // اگر بهای تمام شده محاسبه شده بود، دیتا اپدیت نمی گردد
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                // Only the newest cost-calculation row for this fiscal year, the highest
                // ID_tbl_ReC_Bah, is compared. If no such row exists, this check is skipped.
                if (dtSearch.Rows.Count > 0)
                {
                    // dtOld_BS_Tolid must already hold at least one row. If it is empty, Rows[0]
                    // throws and the catch block returns false.
                    if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_BS_Tolid.Rows[0]["Dt_BS_Tld"].ToString(), dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0, ".تاریخ ارسال برون سپاری قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_BS_Tld1 > 0)
                        {
                            // In edit mode a locked period closes the form with the
                            // Close_With_Update flag. For a new record the method only returns
                            // false and leaves the form open.
                            Close_This_Page_Without_Update = "Close_With_Update";
                            this.Close();
                            return false;
                        }
                        return false;
                    }
                }
                // اگر تاریخ عدد مقدار حواله برون سپاری قبل از تاریخ انبار گردانی بود دیتا ثبت نمی گردد
                dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");

                // The inventory-count date comes from the newest tbl_Anb_G row whose
                // ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi is non-zero. If no such row exists, the check
                // is skipped.
                if (dtSearch.Rows.Count > 0)
                {
                    if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_BS_Tolid.Rows[0]["Dt_BS_Tld"].ToString(), dtSearch.Rows[0]["Dt"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0, ".تاریخ ارسال برون سپاری قبل از آخرین انبار گردانی می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_BS_Tld1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            this.Close();
                            return false;
                        }
                        return false;
                    }
                }
                // چک می شود اگر این سال مالی بسته شده باشد رکورد اضافه نمی شود  
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSend_BronSepari");
                // Any document of type Ekhtetamye returned for the current fiscal year is enough
                // to block. The row count matters here, not the contents.
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_BS_Tld1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }
                // چک می شود اگر عملیات بستن حساب های سوددوزبان بر روی این سال مالی صورت گرفته باشد منتقل شود رکورد اضافه یا ویرایش نمی شود 
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSend_BronSepari");

                // Any document of type Bastan_HesabHaye_Sod_Zyany for the current fiscal year
                // blocks in the same way as the check above.
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_BS_Tld1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }
                // True here means none of the four lock conditions applied to the stored date.
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Full pre-save validation of the header fields, the record locks and every grid row. It
        /// stops at the first failure, focuses or selects the offending control or row where it
        /// can, and returns false.
        /// </summary>
        private bool Check_TextBoxs()
        {
            try
            {
                // The same concurrency check as in Check_TextBoxs1 runs first, so a record changed
                // elsewhere closes the form before any other message appears.
                if (ID_tbl_BS_Tld1 > 0)
                {
                    if (BronSepari_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_BS_Tld1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                }
                // The || short-circuits, so a blank box never reaches long.Parse. Non-numeric text
                // does reach it, throws, and ends in the catch block.
                if (txtNumber_BS_Tld.Text.Trim() == "" || long.Parse(txtNumber_BS_Tld.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".شماره ارسال برون سپاری وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNumber_BS_Tld.Focus();
                    txtNumber_BS_Tld.SelectAll();
                    return false;
                }
                // The number must stay below 999999999999999. Equal or larger values are refused,
                // and anything past the long range throws during parsing.
                if (long.Parse(txtNumber_BS_Tld.Text.Trim()) >= 999999999999999)
                {
                    MsgBox.ShowMessage(0, ".شماره ارسال برون سپاری به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNumber_BS_Tld.Focus();
                    txtNumber_BS_Tld.SelectAll();
                    return false;
                }
                // Both the counterparty name text and its ID text are checked; an ID of "0" counts
                // as not chosen.
                if (cmbName_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                {
                    MsgBox.ShowMessage(0, ".طرف حساب را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbName_TarafHesab.Focus();
                    cmbName_TarafHesab.SelectAll();
                    return false;
                }
                long idTarafHesab;
                // If parsing fails, TryParse leaves idTarafHesab at 0 and ignores its own result.
                // The lookup below then finds no row, which reports the counterparty as deleted.
                long.TryParse(txtID_tbl_TarafHesab.Text.Trim(), out idTarafHesab);
                dtSearch = s1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + idTarafHesab.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده ار سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbName_TarafHesab.Focus();
                    cmbName_TarafHesab.SelectAll();
                    return false;
                }

                // چک میشود تاریخ در محدوده سال مالی باشد در غیر اینصورت اجازه ثبت نمیگردد
                if (tarikh_shamsi.Check_Date(txtDt_BS_Tld.Text) == false)
                {
                    MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_BS_Tld.Focus();
                    txtDt_BS_Tld.SelectAll();
                    return false;
                }
                // Check_Date runs first so that the fiscal-year range test only receives text that
                // Check_Date has already accepted as a date.
                if (tarikh_shamsi.Check_Date_With_SalMaly(txtDt_BS_Tld.Text) == false)
                {
                    MsgBox.ShowMessage(0, "!تاریخ در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_BS_Tld.Focus();
                    txtDt_BS_Tld.SelectAll();
                    return false;
                }

                // The duplicate-number query is scoped to the current fiscal year, so the same
                // number can exist in another year.
                dtSearch = s1_class.select("select Number_BS_Tld from tbl_BS_Tld where Number_BS_Tld=" + txtNumber_BS_Tld.Text.Trim() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // Duplicates are checked only for new records. An edited record would always match
                // its own saved number.
                if (ID_tbl_BS_Tld1 <= 0)
                {
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".شماره ارسال برون سپاری تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Create_Number() is called before returning, so the text box already
                        // holds a regenerated number when the user gets focus back.
                        Create_Number();
                        txtNumber_BS_Tld.Focus();
                        txtNumber_BS_Tld.SelectAll();
                        return false;
                    }
                }

                // اگر بهای تمام شده محاسبه شده بود، دیتا ثبت نمی گردد
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0)
                {
                    // Unlike Check_TextBoxs1, this compares the date now typed in the text box, so
                    // a new or changed date is also kept out of a period whose costs were already
                    // calculated.
                    if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_BS_Tld.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0, ".تاریخ ارسال برون سپاری قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_BS_Tld1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            this.Close();
                            return false;
                        }
                        return false;
                    }
                }

                // اگر تاریخ عدد مقدار حواله منتقل شده قبل از تاریخ انبار گردانی بود دیتا ثبت نمی گردد
                dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");

                if (dtSearch.Rows.Count > 0)
                {
                    // Uses the same tbl_Anb_G query as Check_TextBoxs1, but compares it against
                    // the typed date.
                    if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_BS_Tld.Text, dtSearch.Rows[0]["Dt"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0, ".تاریخ ارسال برون سپاری قبل از آخرین انبار گردانی می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_BS_Tld1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            this.Close();
                            return false;
                        }
                        return false;
                    }
                }

                // چک می شود اگر این سال مالی بسته شده باشد رکورد اضافه نمی شود  
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSend_BronSepari");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_BS_Tld1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }

                // چک می شود اگر عملیات بستن حساب های سوددوزبان بر روی این سال مالی صورت گرفته باشد منتقل شود رکورد اضافه یا ویرایش نمی شود 
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSend_BronSepari");

                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_BS_Tld1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }
                // This is checked after the lock checks, so an empty grid in a locked period gets
                // the lock message first.
                if (dg.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".هیچ کالا(موادی) انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Each row is checked in order and the first failure returns, so the message names
                // at most one row, numbered from 1.
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    // A Name_Kala_Mavad cell whose Value is null makes ToString throw here, and
                    // that ends in the catch block.
                    if (dg["Name_Kala_Mavad", i].Value.ToString().Trim() == "" || long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()) == 0)
                    {
                        MsgBox.ShowMessage(0, ".کالا(مواد) در ردیف " + (i + 1).ToString() + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dg.Focus();
                        dg.Rows[i].Selected = true;
                        return false;
                    }
                    // Confirms the item still exists in tbl_Kala, for the case where another form
                    // deleted it after it was chosen.
                    dtSearch = s1_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + dg["ID_tbl_Kala_Mavad", i].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".کالای(مواد) انتخاب شده در ردیف " + (i + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The unit ID is parsed before the Vahede_Name null test, so a bad unit-ID
                    // cell throws before the name is looked at.
                    if (long.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim()) <= 0 || dg["Vahede_Name", i].Value == null || dg["Vahede_Name", i].Value.ToString().Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".واحد سنجش در ردیف " + (i + 1).ToString() + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dg.Focus();
                        dg.Rows[i].Selected = true;
                        return false;
                    }
                    // Quantities of zero or less are refused. Non-numeric text throws into the
                    // catch block.
                    if (double.Parse(dg["Tedad", i].Value.ToString().Trim()) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dg.Focus();
                        dg.Rows[i].Selected = true;
                        return false;
                    }
                    // A null warehouse name or the text "0" counts as no warehouse and reaches the
                    // else branch, which shows the same not-found message.
                    if (dg["Name_Anbar_Mavad", i].Value != null && dg["Name_Anbar_Mavad", i].Value.ToString() != "0")
                    {
                        // Single quotes in the name are doubled before it is placed in the quoted
                        // N'' literal. If several rows share a name, the first returned row is
                        // used.
                        dtSearch = s1_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + dg["Name_Anbar_Mavad", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Writes the resolved warehouse ID into the grid, replacing whatever the
                        // cell held. The membership test below and Check_Mnd_Kala1 both read this
                        // ID_tbl_Anbar_Mavad value.
                        dg["ID_tbl_Anbar_Mavad", i].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                    }
                    else
                    {
                        MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    //*******چک می شود اگر کالای انتخاب شده با انبار انتخاب شده در ردیف برای خودش مرتبط نباشد
                    bool madarak_In_F = false;
                    // The item's row is read at Rows[0] without a count check; this relies on the
                    // existence check a few lines above.
                    dtSearch = s1_class.select("select ID_tbl_AnbarHa from tbl_Kala where ID_tbl_Kala=" + dg["ID_tbl_Kala_Mavad", i].Value.ToString());
                    // ID_tbl_AnbarHa is split on '-' into warehouse IDs. Example: "3-7-12" gives
                    // 3, 7 and 12, so warehouse 7 matches.
                    string[] m_AA_POZ = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');
                    madarak_In_F = false;
                    // Parts are compared in order and the loop stops at the first match. A part
                    // that does not parse as an int throws into the catch block before any later
                    // part is tried.
                    for (int i_AA_POZ = 0; i_AA_POZ < m_AA_POZ.Length; i_AA_POZ++)
                    {
                        if (int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()) == int.Parse(m_AA_POZ[i_AA_POZ]))
                        {
                            madarak_In_F = true;
                            break;
                        }
                    }
                    // No match means the row's warehouse is not among the item's listed
                    // warehouses, so the row is refused.
                    if (madarak_In_F == false)
                    {
                        MsgBox.ShowMessage(0, " کالای(مواد) انتخاب شده در ردیف " + (i + 1).ToString() + " با انبار انتخاب شده برای مواد، مرتبط نیست ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any parse or query failure in the checks above is reported here and makes the
                // whole validation fail, with no partial result.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
