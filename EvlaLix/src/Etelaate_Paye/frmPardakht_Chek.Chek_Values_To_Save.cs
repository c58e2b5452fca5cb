/*
 * Decides whether the cheque-payment form may be saved and stops at the first failed check with a
 * message, returning false. It checks the amount and cheque number, looks up the chosen recipient
 * in the table picked by Type_PA1 and Type_Tafsir_In_Sayer1, then checks dates, the blank cheque
 * picked in DGBlank_Chek, the chosen status and the stored edit snapshots. Database lookups share
 * the dtSearch field, so after a call it holds the last query's rows. Some failures close the form
 * after setting Close_This_Page_Without_Update, while others only move focus so the user can
 * correct the entry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmPardakht_Chek : Form
    {
        //******************************************************************
        //Validation Tabe(This Is Used Before Save Operation And It Is BOOL)
        //******************************************************************
        private Boolean Chek_Values_To_Save()
        {
            // Any exception below ends in the catch, which shows its message and returns false.
            // Examples are non-numeric amount text, a malformed grid value, or no current row in
            // DGBlank_Chek.
            try
            {
                //Chek_Constraint_Mandatory
                if (TMablagh_Chek.Text.Trim() == "" || TN_Chek.Text.Trim() == "")
                {
                    // One message covers both starred fields, but focus always goes to the amount
                    // box, even when only the cheque number is blank.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".قسمت های ستاره دار را تکمیل نمایید", "هشدار ");
                    TMablagh_Chek.Focus();
                    TMablagh_Chek.SelectAll();
                    return false;
                }

                //تست مقادیر چک عددی بودن مبلغ چک دفتری رو چک میکند
                if (Convert.ToDouble(TMablagh_Chek.Text.Trim()) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ چک نامعتبر می باشد", "هشدار ");
                    TMablagh_Chek.Focus();
                    TMablagh_Chek.SelectAll();
                    return false;
                }

                // Only in this mode is the recipient resolved through Type_Tafsir_In_Sayer1. That
                // value selects one of nine tables, and each table is queried by
                // ID_tbl_TarafHesab1. A type value that matches no case skips the recipient check
                // entirely and falls through to the date checks.
                if (Type_PA1 == "Typ_PA_Sarfasl")
                {                        
                    //تست حساب
                    switch (Type_Tafsir_In_Sayer1)
                    {
                        case "tbl_Sarfasl":
                            {
                                // Each case renames its table's own columns to Code_TarafHesab,
                                // ID_tbl_TarafHesab and Name_TarafHesab, so dtSearch has the same
                                // column names whichever table was read. Some cases query through
                                // sarfasl_class and others through s1_class.
                                dtSearch = sarfasl_class.select(@"select Code_Hesab_Sarfasl as Code_TarafHesab,ID_tbl_Sarfasl as ID_tbl_TarafHesab,Name_Hesab_Sarfasl as Name_TarafHesab
                                                  from tbl_Sarfasl 
                                                  where ID_tbl_Sarfasl=" + ID_tbl_TarafHesab1.ToString());
                                if (dtSearch.Rows.Count == 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(حساب سرفصل) انتخاب شده در سیستم موجود نمی باشد", "خطا");
                                    // A missing recipient is not something the user can fix in
                                    // this form. The flag is set to "Close_With_Update" and the
                                    // form is closed from inside validation. The false return
                                    // still stops the caller's save.
                                    Close_This_Page_Without_Update = "Close_With_Update";
                                    Close();
                                    return false;
                                }
                                break;
                            }
                        case "tbl_Sandog":
                            {
                                // This has the same shape as the other cases: zero rows means the
                                // record with this ID is gone, and the form closes with the same
                                // flag.
                                dtSearch = sarfasl_class.select(@"select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_TarafHesab,ID_tbl_Sandog as ID_tbl_TarafHesab,Name_Sandog as Name_TarafHesab
                                                  from tbl_Sandog 
                                                  where ID_tbl_Sandog=" + ID_tbl_TarafHesab1.ToString());
                                if (dtSearch.Rows.Count == 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(صندوق) انتخاب شده در سیستم موجود نمی باشد", "خطا");
                                    Close_This_Page_Without_Update = "Close_With_Update";
                                    Close();
                                    return false;
                                }
                                break;
                            }
                        case "tbl_Hesab":
                            {
                                dtSearch = sarfasl_class.select(@"select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_TarafHesab,ID_tbl_Hesab as ID_tbl_TarafHesab,Number_Hesab as Name_TarafHesab
                                                  from tbl_Hesab 
                                                  where ID_tbl_Hesab=" + ID_tbl_TarafHesab1.ToString());
                                if (dtSearch.Rows.Count == 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(حساب بانکی) انتخاب شده در سیستم موجود نمی باشد", "خطا");
                                    Close_This_Page_Without_Update = "Close_With_Update";
                                    Close();
                                    return false;
                                }
                                break;
                            }
                        case "tbl_SA":
                            {
                                // The column order differs from the sarfasl_class queries (name
                                // first), but the aliases match. Anything reading dtSearch by
                                // column name therefore sees the same columns.
                                dtSearch = s1_class.select(@"select N_Taraf_SA as Name_TarafHesab,Code_Hesab_Sarfasl_Tafsil_SA as Code_TarafHesab,ID_tbl_SA as ID_tbl_TarafHesab from tbl_SA where ID_tbl_SA=" + ID_tbl_TarafHesab1.ToString());
                                if (dtSearch.Rows.Count == 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(حساب صاحبان سرمایه) انتخاب شده در سیستم موجود نمی باشد", "خطا");
                                    Close_This_Page_Without_Update = "Close_With_Update";
                                    Close();
                                    return false;
                                }
                                break;
                            }
                        case "tbl_Tankhah":
                            {
                                // The INNER JOIN means a petty-cash row whose linked
                                // tbl_TarafHesab row is missing also returns zero rows. That case
                                // is treated exactly like a missing petty-cash record.
                                dtSearch = sarfasl_class.select(@"select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,
                                                  tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,
                                                  tbl_TarafHesab.Name_TarafHesab
                                                  from tbl_Tankhah 
                                                  INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab 
                                                  where ID_tbl_Tankhah=" + ID_tbl_TarafHesab1.ToString());
                                if (dtSearch.Rows.Count == 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(تنخواه گردان ریالی) انتخاب شده در سیستم موجود نمی باشد", "خطا");
                                    Close_This_Page_Without_Update = "Close_With_Update";
                                    Close();
                                    return false;
                                }
                                break;
                            }
                        case "tbl_TarafHesab":
                            {
                                // This table already uses the target column names, so no aliasing
                                // is needed.
                                dtSearch = sarfasl_class.select(@"select Name_TarafHesab,Code_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());                               
                                if (dtSearch.Rows.Count == 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(طرفحساب) انتخاب شده در سیستم موجود نمی باشد", "خطا");
                                    Close_This_Page_Without_Update = "Close_With_Update";
                                    Close();
                                    return false;
                                }
                                break;
                            }
                        case "tbl_Anbar":
                            {
                                // Like the other s1_class cases, columns are aliased to the shared
                                // names. A missing row closes the form with "Close_With_Update".
                                dtSearch = s1_class.select(@"select Name_Anbar as Name_TarafHesab,Code_Anbar as Code_TarafHesab,ID_tbl_Anbar as ID_tbl_TarafHesab from tbl_Anbar where ID_tbl_Anbar=" + ID_tbl_TarafHesab1.ToString());
                                if (dtSearch.Rows.Count == 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(انبار) انتخاب شده در سیستم موجود نمی باشد", "خطا");
                                    Close_This_Page_Without_Update = "Close_With_Update";
                                    Close();
                                    return false;
                                }
                                break;
                            }
                        case "tbl_Tld_Prj":
                            {
                                dtSearch = s1_class.select(@"select Name_Tld_Prj as Name_TarafHesab,Code_Tld_Prj as Code_TarafHesab,ID_tbl_Tld_Prj as ID_tbl_TarafHesab from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + ID_tbl_TarafHesab1.ToString());
                                if (dtSearch.Rows.Count == 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(پروژه ارسال به تولید) انتخاب شده در سیستم موجود نمی باشد", "خطا");
                                    Close_This_Page_Without_Update = "Close_With_Update";
                                    Close();
                                    return false;
                                }
                                break;
                            }
                        case "tbl_SayerTafsil":
                            {
                                dtSearch = s1_class.select(@"select Name_SayerTafsil as Name_TarafHesab,Code_SayerTafsil as Code_TarafHesab,ID_tbl_SayerTafsil as ID_tbl_TarafHesab from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + ID_tbl_TarafHesab1.ToString());
                                if (dtSearch.Rows.Count == 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(سایر تفصیل) انتخاب شده در سیستم موجود نمی باشد", "خطا");
                                    Close_This_Page_Without_Update = "Close_With_Update";
                                    Close();
                                    return false;
                                }
                                break;
                            }
                    }
                }
                else
                {
                    // Outside the header-account mode, the recipient ID comes from the text box
                    // rather than ID_tbl_TarafHesab1. When TryParse fails, idTarafHesab stays 0
                    // and the lookup runs with ID 0.
                    long idTarafHesab;
                    long.TryParse(T_ID_tbl_TarafHesab.Text, out idTarafHesab);
                    // In this mode, the ID in the text box is looked up as a petty-cash ID in
                    // tbl_Tankhah. In every other mode it is looked up in tbl_TarafHesab.
                    if (Type_PA1 == "Typ_PA_TAN_Riy")
                    {
                        // Unlike the header-account cases, a missing record here leaves the form
                        // open. Focus moves to the recipient combo box so another can be chosen.
                        dtSearch = sarfasl_class.select(@"select ID_tbl_TarafHesab from tbl_Tankhah where ID_tbl_Tankhah=" + idTarafHesab.ToString());                        
                        if (dtSearch.Rows.Count == 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده در سیستم موجود نمی باشد", "خطا");
                            cmbTaraf_Hesab.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        // A value left unparsed (0) normally matches no row, so this branch
                        // rejects an empty or non-numeric ID text.
                        dtSearch = sarfasl_class.select(@"select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + idTarafHesab.ToString());                        
                        if (dtSearch.Rows.Count == 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده در سیستم موجود نمی باشد", "خطا");
                            cmbTaraf_Hesab.Focus();
                            return false;
                        }
                    }
                }

                // DGSabege_Chek decides which date rules apply. When it has rows, only the first
                // row's Trans_Frm_Old value is read. "True" skips every date check, "False" runs
                // them, and any other text makes Convert.ToBoolean throw into the catch.
                if (DGSabege_Chek.Rows.Count > 0)
                {
                    if (!Convert.ToBoolean(DGSabege_Chek["Trans_Frm_Old", 0].Value.ToString()))
                    {
                        // The order is: due date valid, payment date valid, payment date inside
                        // the fiscal year, due date against the receipt date Date_PA1, then due
                        // date against the payment date. Each step returns on failure, so the user
                        // sees one message at a time.
                        if (!tarikh_shamsi.Check_Date(TDate_Saresid_Chek.Text))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ سررسید چک نامعتبر می باشد", "خطا");
                            TDate_Saresid_Chek.Focus();
                            TDate_Saresid_Chek.SelectAll();
                            return false;
                        }
                        if (!tarikh_shamsi.Check_Date(TDate_Pardakht_Chek.Text))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ پرداخت چک نامعتبر می باشد", "خطا");
                            TDate_Pardakht_Chek.Focus();
                            TDate_Pardakht_Chek.SelectAll();
                            return false;
                        }
                        // This runs only after the payment date has passed Check_Date, so the
                        // fiscal-year check always receives a well-formed date.
                        if (!tarikh_shamsi.Check_Date_With_SalMaly(TDate_Pardakht_Chek.Text))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ پرداخت در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا");
                            TDate_Pardakht_Chek.Focus();
                            TDate_Pardakht_Chek.SelectAll();
                            return false;
                        }
                        // This branch and the next both compare the due date against another date,
                        // yet they move focus to the payment-date box. The user is sent there even
                        // though the due date is the first argument.
                        if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(TDate_Saresid_Chek.Text, Date_PA1))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ پرداخت مربوط به رسید پرداخت کوچکتر باشد", "خطا");
                            TDate_Pardakht_Chek.Focus();
                            TDate_Pardakht_Chek.SelectAll();
                            return false;
                        }
                        if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(TDate_Saresid_Chek.Text, TDate_Pardakht_Chek.Text))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ پرداخت چک کوچکتر وارد شده باشد", "خطا");
                            TDate_Pardakht_Chek.Focus();
                            TDate_Pardakht_Chek.SelectAll();
                            return false;
                        }
                    }
                }
                else if (DGSabege_Chek.Rows.Count <= 0)
                {
                    if (!tarikh_shamsi.Check_Date(TDate_Pardakht_Chek.Text))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ پرداخت وارد شده نامعتبر می باشد", "خطا");
                        TDate_Pardakht_Chek.Focus();
                        TDate_Pardakht_Chek.SelectAll();
                        return false;
                    }
                    if (!tarikh_shamsi.Check_Date_With_SalMaly(TDate_Pardakht_Chek.Text))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ پرداخت در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا");
                        TDate_Pardakht_Chek.Focus();
                        TDate_Pardakht_Chek.SelectAll();
                        return false;
                    }
                    if (!tarikh_shamsi.Check_Date(TDate_Saresid_Chek.Text))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ سررسید وارد شده نامعتبر می باشد", "خطا");
                        TDate_Saresid_Chek.Focus();
                        TDate_Saresid_Chek.SelectAll();
                        return false;
                    }
                    // Date_PA1 belongs to the enclosing payment receipt rather than to this form's
                    // text boxes. A due date that fails the comparison with it is rejected here.
                    if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(TDate_Saresid_Chek.Text, Date_PA1))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ پرداخت مربوط به رسید پرداخت کوچکتر باشد", "خطا");
                        TDate_Pardakht_Chek.Focus();
                        TDate_Pardakht_Chek.SelectAll();
                        return false;
                    }
                    if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(TDate_Saresid_Chek.Text, TDate_Pardakht_Chek.Text))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ پرداخت چک کوچکتر وارد شده باشد", "خطا");
                        TDate_Pardakht_Chek.Focus();
                        TDate_Pardakht_Chek.SelectAll();
                        return false;
                    }
                }

                //چک کردن جدول چک دفتری
                dtSearch = chek_class.select(@"select ID_tbl_D_Ch from tbl_D_Ch where ID_tbl_D_Ch=" + int.Parse(DGBlank_Chek["ID_tbl_D_Ch_DGBlank_Chek", DGBlank_Chek.CurrentRow.Index].Value.ToString()));
                if (dtSearch.Rows.Count == 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".چک سفید انتخاب شده در سیستم موجود نمی باشد", "خطا");
                    TN_Chek.Focus();
                    TN_Chek.SelectAll();
                    return false;
                }

                // An empty rdoEnglish_Chek_Text means no status radio option was chosen. No
                // control receives focus for this failure.
                if (rdoEnglish_Chek_Text == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".وضعیتی باید برای چک انتخاب شود", "خطا");
                    return false;
                }

                //چک کردن تاریخچه جدول چک ها برای جلوگیری از تغییر همزمان دو کاربر روی رکورد مشابه جدول چک ها
                if (ID_tbl_P_Ch1 > 0)
                {
                    // A positive ID_tbl_P_Ch1 means an existing cheque row is being edited.
                    // Chek_AllReady_Updated compares it with the dt_Old_Update_Check snapshot. On
                    // failure the flag becomes "Close_Without_Update", the reverse of the
                    // recipient failures, and the form closes.
                    if (!P_Ch_class.Chek_AllReady_Updated(dt_Old_Update_Check, ID_tbl_P_Ch1))
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }
                }

                //چک کردن تاریخچه جدول پرداخت چک برای جلوگیری از تغییر همزمان دو کاربر روی رکورد مشابه جدول پرداخت چک ها
                if (ID_tbl_PA1 > 0)
                {
                    // The same snapshot comparison is made for the payment-receipt row, using
                    // dt_Old_Update_PA and ID_tbl_PA1. It runs only when the cheque check above
                    // passed or was skipped because the ID is 0.
                    if (!PA_class.Chek_AllReady_Updated(dt_Old_Update_PA, ID_tbl_PA1))
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }
                }

                // True is reached only when every check for the chosen mode has passed. The
                // recipient, blank cheque and snapshot lookups have all run against the database
                // just before this.
                return true;
            }
            catch (Exception ex)
            {
                // Errors from parsing, grid access or queries all end here as a message box, and
                // the save is refused.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
                return false;
            }
        }
        //******************************************************************
    }
}
