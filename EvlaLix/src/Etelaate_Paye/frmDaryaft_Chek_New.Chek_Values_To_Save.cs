/*
 * Validates the cheque-receipt form before saving and returns true only when every check passes;
 * on the first failure it shows a Persian message box, usually moves focus to the offending field,
 * and returns false. It checks the starred fields, then confirms that the payer still exists in
 * the table chosen by Typ_DA1 and Type_Tafsir_In_Sayer, then checks the amount, dates, back
 * number, status, receiver, bank and branch. It then compares the snapshots dt_Old_Update_Check
 * and dt_Old_Update_DA against the database for records already saved. For some receipt types it
 * ends with a credit-limit check summed over the payer's cheques in the current fiscal year. The
 * shared field dtSearch is overwritten by each query in turn, so only the latest result is
 * meaningful at any point.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLayer;
using FarsiMessageBox;
namespace EvlaLix.Etelaate_Paye
{
    public partial class frmDaryaft_Chek_New : System.Windows.Forms.Form
    {
        /// <summary>
        /// Several failures close the whole form rather than just returning false: a missing payer
        /// and a failed snapshot comparison both do this. Close_This_Page_Without_Update is set
        /// before this.Close() in each case, so its value is already in place while the form
        /// closes. Parse errors, database errors and null selections all throw; the catch at the
        /// end reports them and returns false.
        /// </summary>
        bool Chek_Values_To_Save()
        {
            try
            {
                
                    // The single | evaluates all five tests and fails if any one is true. An ID
                    // text of "0" counts as "no payer picked", just like an empty name. Focus
                    // always goes to the amount box, whichever field is actually blank.
                    if ((cmbTaraf_Hesab.Text.Trim() == "") | (T_ID_tbl_TarafHesab.Text.Trim() == "0") | (TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim() == "") | (TMablagh_Chek.Text.Trim()=="")|(TShomare_Chek.Text.Trim()==""))
                    {
                    MsgBox.ShowMessage(0, ".قسمت های ستاره دار را تکمیل نمایید", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TMablagh_Chek.Focus();
                    TMablagh_Chek.SelectAll();
                    return false;
                }
                // TPN is checked for emptiness here so that the numeric range check further down
                // never parses blank text. The message and the focus target are the same as in the
                // block above.
                if ((TPN.Text.Trim() == ""))
                {
                    MsgBox.ShowMessage(0, ".قسمت های ستاره دار را تکمیل نمایید", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TMablagh_Chek.Focus();
                    TMablagh_Chek.SelectAll();
                    return false;
                }
                // Typ_DA1 decides where the payer lives. "Typ_DA_Sarfasl" looks up
                // ID_tbl_TarafHesab1 in one of eight tables, "Typ_DA_TAN_Riy" looks it up in the
                // petty-cash table, and every other type checks the ID typed in
                // T_ID_tbl_TarafHesab against tbl_TarafHesab.
                if (Typ_DA1 == "Typ_DA_Sarfasl")
                {
                    // Each case uses the same column aliases (Code_TarafHesab, ID_tbl_TarafHesab,
                    // Name_TarafHesab), but this method only looks at the row count. A
                    // Type_Tafsir_In_Sayer value that matches no case runs no lookup, and
                    // validation simply continues.
                    switch (Type_Tafsir_In_Sayer)
                    {
                        case "tbl_Sarfasl":
                            // The numeric ID is appended directly to the SQL text. An empty result
                            // means the selected payer was deleted after it was picked.
                            dtSearch = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_TarafHesab,ID_tbl_Sarfasl as ID_tbl_TarafHesab,Name_Hesab_Sarfasl as Name_TarafHesab\r\n                                                  from tbl_Sarfasl \r\n                                                  where ID_tbl_Sarfasl=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(حساب سرفصل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // The form is closed rather than left open for correction, because
                                // the selected payer can no longer be used.
                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return false;
                            }
                            break;
                        case "tbl_Sandog":
                            dtSearch = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_TarafHesab,ID_tbl_Sandog as ID_tbl_TarafHesab,Name_Sandog as Name_TarafHesab\r\n                                                  from tbl_Sandog \r\n                                                  where ID_tbl_Sandog=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(صندوق) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return false;
                            }
                            break;
                        case "tbl_Hesab":
                            dtSearch = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_TarafHesab,ID_tbl_Hesab as ID_tbl_TarafHesab,Number_Hesab as Name_TarafHesab\r\n                                                  from tbl_Hesab \r\n                                                  where ID_tbl_Hesab=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(حساب بانکی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return false;
                            }
                            break;
                        case "tbl_SA":
                            // This case and the tbl_Anbar, tbl_Tld_Prj and tbl_SayerTafsil cases
                            // query through s1_class rather than sarfasl_class. The row-count test
                            // works the same way in all of them.
                            dtSearch = s1_class.select("select N_Taraf_SA as Name_TarafHesab,Code_Hesab_Sarfasl_Tafsil_SA as Code_TarafHesab,ID_tbl_SA as ID_tbl_TarafHesab from tbl_SA where ID_tbl_SA=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(حساب صاحبان سرمایه) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return false;
                            }
                            break;
                        case "tbl_Tankhah":
                            // The petty-cash row itself has no name column, so the name is taken
                            // from the linked tbl_TarafHesab through the inner join. A petty-cash
                            // row without a matching party therefore also yields no rows and fails
                            // this check.
                            dtSearch = sarfasl_class.select("select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,\r\n                                                  tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,\r\n                                                  tbl_TarafHesab.Name_TarafHesab\r\n                                                  from tbl_Tankhah \r\n                                                  INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab \r\n                                                  where ID_tbl_Tankhah=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(تنخواه گردان ریالی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return false;
                            }
                            break;
                        case "tbl_TarafHesab":
                            dtSearch = sarfasl_class.select("select Name_TarafHesab,Code_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(طرفحساب) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return false;
                            }
                            break;
                        case "tbl_Anbar":
                            dtSearch = s1_class.select("select Name_Anbar as Name_TarafHesab,Code_Anbar as Code_TarafHesab,ID_tbl_Anbar as ID_tbl_TarafHesab from tbl_Anbar where ID_tbl_Anbar=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(انبار) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return false;
                            }
                            break;
                        case "tbl_Tld_Prj":
                            dtSearch = s1_class.select("select Name_Tld_Prj as Name_TarafHesab,Code_Tld_Prj as Code_TarafHesab,ID_tbl_Tld_Prj as ID_tbl_TarafHesab from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(پروژه ارسال به تولید) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return false;
                            }
                            break;
                        case "tbl_SayerTafsil":
                            dtSearch = s1_class.select("select Name_SayerTafsil as Name_TarafHesab,Code_SayerTafsil as Code_TarafHesab,ID_tbl_SayerTafsil as ID_tbl_TarafHesab from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(سایر تفصیل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return false;
                            }
                            break;
                    }
                }
                else if (Typ_DA1 == "Typ_DA_TAN_Riy")
                {
                    // Only the existence of the petty-cash row matters here. The selected
                    // ID_tbl_TarafHesab column is not read.
                    dtSearch = sarfasl_class.select("select ID_tbl_TarafHesab from tbl_Tankhah where ID_tbl_Tankhah=" + ID_tbl_TarafHesab1.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                }
                else
                {
                    // long.Parse normalises the typed ID before it goes into SQL. For example, "
                    // 0042" becomes "42". Non-numeric text throws and ends in the catch block.
                    dtSearch = daryaft_Chek_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(this.T_ID_tbl_TarafHesab.Text).ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                }

                // Zero and negative amounts are rejected here. Text that is not a number throws
                // instead, and the catch block reports it.
                if (Convert.ToDouble(TMablagh_Chek.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".مبلغ چک نامعتبر می باشد", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TMablagh_Chek.Focus();
                    TMablagh_Chek.SelectAll();
                    return false;
                }

                // When the history grid has rows, its first row's Trans_Frm_Old flag decides
                // whether the date checks run. If the flag is true, all five date checks are
                // skipped for this cheque.
                if (DGSabege_Chek.Rows.Count > 0)
                {
                    // The cell's text is converted with Convert.ToBoolean, so it must read "True"
                    // or "False". Any other text, including an empty cell, throws.
                    if (System.Convert.ToBoolean(DGSabege_Chek["Trans_Frm_Old",0].Value.ToString()) == false)
                    {
                       // These checks run in a fixed order: the receipt date must be a valid date,
                       // then fall within the fiscal year, then the due date must be valid. Only
                       // after that is the due date compared against the two receipt dates.
                       if (tarikh_shamsi.Check_Date(this.TDate_Daryaft_Chek.Text) == false)
                        {
                            MsgBox.ShowMessage(0, ".تاریخ دریافت وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Daryaft_Chek.Focus();
                            TDate_Daryaft_Chek.SelectAll();
                            return false;
                        }
                        if (tarikh_shamsi.Check_Date_With_SalMaly(this.TDate_Daryaft_Chek.Text) == false)
                        {
                            MsgBox.ShowMessage(0, "!تاریخ دریافت در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Daryaft_Chek.Focus();
                            TDate_Daryaft_Chek.SelectAll();
                            return false;
                        }
                        if (tarikh_shamsi.Check_Date(this.TDate_Saresid_Chek.Text) == false)
                        {
                            MsgBox.ShowMessage(0, ".تاریخ سررسید وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Saresid_Chek.Focus();
                            TDate_Saresid_Chek.SelectAll();
                            return false;
                        }
                        // Date_DA_Str is the date of the parent receipt voucher. The message
                        // states the rule: the cheque's due date may not be earlier than that
                        // date. Focus goes to the receipt-date box, not the due-date box.
                        if (tarikh_shamsi.Check_Date_IS_Lower_Or_No(this.TDate_Saresid_Chek.Text, Date_DA_Str) == false)
                        {
                            MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ دریافت مربوط به رسید دریافت کوچکتر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Daryaft_Chek.Focus();
                            TDate_Daryaft_Chek.SelectAll();
                            return false;
                        }
                        // The second comparison applies the same rule against the cheque's own
                        // receipt date. For example, a due date of 1402/01/10 with a receipt date
                        // of 1402/01/15 is rejected.
                        if (tarikh_shamsi.Check_Date_IS_Lower_Or_No(this.TDate_Saresid_Chek.Text,this.TDate_Daryaft_Chek.Text) == false)
                        {
                            MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ دریافت چک کوچکتر وارد شده باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Daryaft_Chek.Focus();
                            TDate_Daryaft_Chek.SelectAll();
                            return false;
                        }
                    }
                }
                else
                {
                    // When the grid is empty there is no Trans_Frm_Old flag to read, so the five
                    // date checks above run unconditionally.
                    if (DGSabege_Chek.Rows.Count == 0)
                    {
                        if (tarikh_shamsi.Check_Date(this.TDate_Daryaft_Chek.Text) == false)
                        {
                            MsgBox.ShowMessage(0, ".تاریخ دریافت وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Daryaft_Chek.Focus();
                            TDate_Daryaft_Chek.SelectAll();
                            return false;
                        }
                        if (tarikh_shamsi.Check_Date_With_SalMaly(this.TDate_Daryaft_Chek.Text) == false)
                        {
                            MsgBox.ShowMessage(0, "!تاریخ دریافت در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Daryaft_Chek.Focus();
                            TDate_Daryaft_Chek.SelectAll();
                            return false;
                        }
                        if (tarikh_shamsi.Check_Date(this.TDate_Saresid_Chek.Text) == false)
                        {
                            MsgBox.ShowMessage(0, ".تاریخ سررسید وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Saresid_Chek.Focus();
                            TDate_Saresid_Chek.SelectAll();
                            return false;
                        }
                        if (tarikh_shamsi.Check_Date_IS_Lower_Or_No(this.TDate_Saresid_Chek.Text, Date_DA_Str) == false)
                        {
                            MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ دریافت مربوط به رسید دریافت کوچکتر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Daryaft_Chek.Focus();
                            TDate_Daryaft_Chek.SelectAll();
                            return false;
                        }
                        if (tarikh_shamsi.Check_Date_IS_Lower_Or_No(this.TDate_Saresid_Chek.Text,this.TDate_Daryaft_Chek.Text) == false)
                        {
                            MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ دریافت چک کوچکتر وارد شده باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Daryaft_Chek.Focus();
                            TDate_Daryaft_Chek.SelectAll();
                            return false;
                        }
                    }
                }

                // The accepted back numbers are 1 through 999,999,998. int.Parse runs first, so
                // text that is not a whole number, or that is larger than int's range, throws and
                // is reported through the catch block.
                if (int.Parse(TPN.Text.Trim()) <= 0||long.Parse(TPN.Text.Trim()) >= 999999999)
                {
                    string Msg_PBack = "عددی در پشت نمره چک وارد نمایید که برای چک های بعدی با خطای تولید عدد برای این قسمت مواجه نشوید\n\nمحدوده عدد برای پشت نمره 0 - 999999999";
                    MsgBox.ShowMessage(0, Msg_PBack, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TPN.Focus(); TPN.SelectAll();return false;
                }
                // rdoEnglish_Chek_Text holds the internal code of the chosen status (for example
                // "rdoEntegali"). An empty value means no status has been chosen.
                if(rdoEnglish_Chek_Text == "")
                {
                    MsgBox.ShowMessage(0, ".وضعیتی برای چک انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // For a transferred cheque, the receiving party must differ from the payer. The
                // check compares the payer's code text exactly as shown against the receiver's
                // trimmed code.
                if ((rdoEnglish_Chek_Text == "rdoEntegali")&&(TCode_TarafHesab.Text == TCode_Hesab_Daryaft_Konande.Text.Trim()))
                {
                    MsgBox.ShowMessage(0, "رسید دریافت برای طرفحساب با طرفحساب انتقال چک نمی تواند برابر انتخاب شود", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbName_Hesab_Daryaft_Konande.Focus();
                    cmbName_Hesab_Daryaft_Konande.SelectAll();
                    return false;
                }
                // Four statuses (in progress, cleared, cash and transferred) need a receiver. The
                // remaining statuses may leave the receiver combo empty.
                if(((rdoEnglish_Chek_Text == "rdoDar_Jarayan") | (rdoEnglish_Chek_Text == "rdoPas_Shode") | (rdoEnglish_Chek_Text == "rdoNagdi") | (rdoEnglish_Chek_Text == "rdoEntegali")) && (cmbName_Hesab_Daryaft_Konande.Text.Trim()==""))
                {
                    MsgBox.ShowMessage(0, ".قسمت دریافت کننده چک (استقرار چک) انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (rdoEnglish_Chek_Text == "rdoDar_Jarayan")
                {
                    // The receiver's code is placed inside an N'' Unicode literal, with any single
                    // quotes doubled. If no row is found, the bank account was deleted after it
                    // was chosen.
                    dtSearch = bank_class.select("select ID_tbl_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + TCode_Hesab_Daryaft_Konande.Text.Trim().Replace("'", "''") + "'");
                    if ((dtSearch.Rows.Count > 0) == false)
                    {
                        MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده برای قسمت دریافت کننده چک، از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbName_Hesab_Daryaft_Konande.Focus();
                        cmbName_Hesab_Daryaft_Konande.SelectAll();
                        return false;
                    }
                }
                if (rdoEnglish_Chek_Text == "rdoNagdi")
                {
                    // For the cash status, the receiver must be an existing cash box, looked up by
                    // its detail-account code in the same way as above.
                    dtSearch = bank_class.select("select ID_tbl_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + TCode_Hesab_Daryaft_Konande.Text.Trim().Replace("'", "''") + "'");
                    if ((dtSearch.Rows.Count > 0) == false)
                    {
                        MsgBox.ShowMessage(0, ".صندوق انتخاب شده برای قسمت دریافت کننده چک، از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbName_Hesab_Daryaft_Konande.Focus();
                        cmbName_Hesab_Daryaft_Konande.SelectAll();
                        return false;
                    }
                }
                if (rdoEnglish_Chek_Text == "rdoEntegali")
                {
                    // For the transfer status, the receiver code is parsed as a long and compared
                    // numerically with Code_TarafHesab. A code that is not a number throws.
                    dtSearch = bank_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where Code_TarafHesab=" + long.Parse(TCode_Hesab_Daryaft_Konande.Text.Trim()).ToString());
                    if ((dtSearch.Rows.Count > 0) == false)
                    {
                        MsgBox.ShowMessage(0, ".مورد انتخاب شده برای قسمت دریافت کننده چک، از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbName_Hesab_Daryaft_Konande.Focus();
                        cmbName_Hesab_Daryaft_Konande.SelectAll();
                        return false;
                    }
                }

                // If nothing is selected in cmbBank_Chek, SelectedValue is null and ToString()
                // throws; the catch block handles that case. The same holds for the branch combo
                // below.
                dtSearch = bank_class.select("select ID_tbl_Bank from tbl_Bank where ID_tbl_Bank=" + cmbBank_Chek.SelectedValue.ToString());
                if ((dtSearch.Rows.Count > 0) == false)
                {
                    MsgBox.ShowMessage(0, ".بانک انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbBank_Chek.Focus();
                    return false;
                }
                
                dtSearch = bank_class.select("select ID_tbl_BanchBank from tbl_BanchBank where ID_tbl_BanchBank=" + cmbBanch_Bank_Chek.SelectedValue.ToString());
                if ((dtSearch.Rows.Count > 0) == false)
                {
                    MsgBox.ShowMessage(0, ".شعبه بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbBanch_Bank_Chek.Focus();
                    return false;
                }

                // A positive ID means an existing cheque is being edited. Chek_AllReady_Updated is
                // given the snapshot taken when the record was loaded. When it returns false, the
                // form closes with "Close_Without_Update", and no message is shown here.
                if (ID_tbl_Daryaft_Chek1 > 0)
                {
                    if (daryaft_Chek_class.Chek_AllReady_Updated(dt_Old_Update_Check, ID_tbl_Daryaft_Chek1) == false)
                    {
                       
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                }

                // The same snapshot comparison is run for the parent receipt voucher whenever it
                // already has an ID.
                if (ID_tbl_DA1 > 0)
                {
                    if (da_class.Chek_AllReady_Updated(dt_Old_Update_DA, ID_tbl_DA1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                }

                // Only finally registered cheques (Is_Final_Reg=1) with the same account number
                // are considered, and only the first returned row's status is examined.
                if (this.TNumber_Hesab_Chek.Text.Trim() != "")
                {
                    dtSearch = bank_class.select("select L_rdoPersian_V_Ch from tbl_Daryaft_Chek where Is_Final_Reg=1 AND Number_Hesab_Chek=N'" + this.TNumber_Hesab_Chek.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // "برگشتی" is the stored label for a returned cheque. This branch only
                        // warns the user and moves focus; it does not return false, so validation
                        // carries on and the save can still go ahead.
                        if (dtSearch.Rows[0]["L_rdoPersian_V_Ch"].ToString() == "برگشتی")
                        {
                            MsgBox.ShowMessage(0, " برای شماره حساب وارده شده " + this.TNumber_Hesab_Chek.Text.Trim() + " قبلا چک برگشتی به ثبت رسیده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TNumber_Hesab_Chek.Focus();
                        }
                    }
                }

                // The credit-limit check is skipped for the petty-cash, head-account, cash-box and
                // bank-account receipt types. All other types are treated as receipts from a party
                // in tbl_TarafHesab.
                if ((Typ_DA1 != "Typ_DA_TAN_Riy") & (Typ_DA1 != "Typ_DA_Sarfasl") & (Typ_DA1 != "Typ_DA_Sandog") & (Typ_DA1 != "Typ_DA_Hesab"))
                {


                    DataTable dt_Daryaft = new DataTable();
                    DataTable dtView = new DataTable();
                    DataTable dt_V_Ch = new DataTable();

                    // Two totals are kept over the payer's pending cheques. Jam_Ghable_Vosol sums
                    // those with a blank account number, and Sabte_Cheke_Barashti sums those with
                    // an account number. Only Sabte_Cheke_Barashti is compared with the limit
                    // below.
                    double Jam_Ghable_Vosol = 0;
                    double Sabte_Cheke_Barashti = 0;

                    // This lists every receipt voucher for the payer, regardless of fiscal year.
                    // The year filter is applied later, per cheque, in the loop.
                    dt_Daryaft = daryaft_Chek_class.select("select tbl_DA.ID_tbl_DA\r\n                                                  from tbl_DA \r\n\t\t\t\t\t\t\t\t\t\t\t\t  INNER JOIN tbl_TarafHesab ON\r\n                                                  tbl_DA.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n\t\t\t\t\t\t\t\t\t\t\t\t  where tbl_TarafHesab.ID_tbl_TarafHesab=" + long.Parse(T_ID_tbl_TarafHesab.Text.Trim()).ToString());
                    if (dt_Daryaft.Rows.Count > 0)
                    {
                        // The on-screen amount is counted only when the cheque is new
                        // (ID_tbl_Daryaft_Chek1 == 0) and the payer already has receipts. An
                        // edited cheque is already stored, so the loop below picks it up instead,
                        // with the amount on screen in place of the stored one.
                        // If the payer has no receipts at all, the else branch counts the
                        // on-screen amount regardless of whether the cheque is new.
                        if (ID_tbl_Daryaft_Chek1 == 0)
                        {
                            // These five statuses are the ones counted as still outstanding, and
                            // the loop uses the same set when it reads stored statuses. Commas are
                            // removed before parsing, so "1,250,000" is added as 1250000.
                            if ((rdoEnglish_Chek_Text == "rdoPas_Nashode") | (rdoEnglish_Chek_Text == "rdoDar_Jarayan") | (rdoEnglish_Chek_Text == "rdoBargashti") | (rdoEnglish_Chek_Text == "rdoEntegali") | (rdoEnglish_Chek_Text == "rdoTazmini"))
                            {
                                if (TNumber_Hesab_Chek.Text.Trim() == "")
                                    Jam_Ghable_Vosol = Jam_Ghable_Vosol + double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                                if (TNumber_Hesab_Chek.Text.Trim() != "")
                                    Sabte_Cheke_Barashti = Sabte_Cheke_Barashti + double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                            }
                        }
                    }
                    else
                    {
                        if ((rdoEnglish_Chek_Text == "rdoPas_Nashode") | (rdoEnglish_Chek_Text == "rdoDar_Jarayan") | (rdoEnglish_Chek_Text == "rdoBargashti") | (rdoEnglish_Chek_Text == "rdoEntegali") | (rdoEnglish_Chek_Text == "rdoTazmini"))
                        {
                            if (TNumber_Hesab_Chek.Text.Trim() == "")
                                Jam_Ghable_Vosol = Jam_Ghable_Vosol + double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                            if (TNumber_Hesab_Chek.Text.Trim() != "")
                                Sabte_Cheke_Barashti = Sabte_Cheke_Barashti + double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                        }
                    }
                    // If dt_Daryaft is empty, this loop does nothing, and the totals hold only the
                    // on-screen amount added in the else branch.
                    for (int i = 0; i <= (dt_Daryaft.Rows.Count - 1); i++)
                    {
                        // Cheques are read per voucher and only for
                        // GlobalVars.Global_ID_tbl_SalMaly, so cheques from other fiscal years
                        // never count toward the limit.
                        dtView = daryaft_Chek_class.select("select ID_tbl_Daryaft_Chek,Mablagh_Chek,Number_Hesab_Chek\r\n                                                                         from tbl_Daryaft_Chek \r\n                                                                         where ID_tbl_DA=" + long.Parse(dt_Daryaft.Rows[i]["ID_tbl_DA"].ToString()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_Daryaft_Chek asc");
                        for (int j = 0; j <= dtView.Rows.Count - 1; j++)
                        {
                            // For the cheque being edited, the stored amount is replaced in the
                            // in-memory DataTable only. This makes the total reflect the amount on
                            // screen, and no database row is changed.
                            if (long.Parse(dtView.Rows[j]["ID_tbl_Daryaft_Chek"].ToString()) == ID_tbl_Daryaft_Chek1)
                                dtView.Rows[j]["Mablagh_Chek"] = double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                            // Rows are ordered by ID_tbl_V_Ch descending, so row 0 is taken as the
                            // cheque's latest status. A cheque with no status rows adds nothing to
                            // either total.
                            dt_V_Ch = daryaft_Chek_class.select("select rdoEnglish_V_Ch from tbl_V_Ch \r\n                                                                               where ID_tbl_Daryaft_Chek=" + long.Parse(dtView.Rows[j]["ID_tbl_Daryaft_Chek"].ToString()).ToString() + " order by ID_tbl_V_Ch desc");
                            if (dt_V_Ch.Rows.Count > 0)
                            {
                                if ((dt_V_Ch.Rows[0]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Nashode") | (dt_V_Ch.Rows[0]["rdoEnglish_V_Ch"].ToString() == "rdoDar_Jarayan") | (dt_V_Ch.Rows[0]["rdoEnglish_V_Ch"].ToString() == "rdoBargashti") | (dt_V_Ch.Rows[0]["rdoEnglish_V_Ch"].ToString() == "rdoEntegali") | (dt_V_Ch.Rows[0]["rdoEnglish_V_Ch"].ToString() == "rdoTazmini"))
                                {
                                    // Whether the stored account number is blank decides which
                                    // total receives the amount, mirroring the split used for the
                                    // on-screen amount above.
                                    if (dtView.Rows[j]["Number_Hesab_Chek"].ToString() == "")
                                        Jam_Ghable_Vosol = Jam_Ghable_Vosol + double.Parse(dtView.Rows[j]["Mablagh_Chek"].ToString());
                                    else if (dtView.Rows[j]["Number_Hesab_Chek"].ToString() != "")
                                        Sabte_Cheke_Barashti = Sabte_Cheke_Barashti + double.Parse(dtView.Rows[j]["Mablagh_Chek"].ToString());
                                }
                            }
                        }
                    }
                     // Rows[0] is read without checking the row count. If the payer row is
                     // missing, the index throws and the catch block returns false.
                     dtSearch = daryaft_Chek_class.select("select Sagf_Eteb_Snd_TarafHesab from tbl_TarafHesab\r\n                                                    where ID_tbl_TarafHesab=" + long.Parse(T_ID_tbl_TarafHesab.Text.Trim()).ToString());
                    // A limit of zero or less switches the check off. For example, with a limit of
                    // 1,000,000, two stored cheques with account numbers for 300,000 and 500,000,
                    // and a new one for 400,000, the total is 1,200,000 and the save is refused.
                    if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Snd_TarafHesab"].ToString()) > 0)
                    {
                        if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Snd_TarafHesab"].ToString()) < Sabte_Cheke_Barashti)
                        {
                            MsgBox.ShowMessage(0, "مبلغ دریافتی از کاربر با چک، بیشتر از سقف تعیین شده برای اعتبار اسنادی طرف حساب می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                   
                    // The three working tables are disposed only on the path that reaches this
                    // line. The early return above leaves them for the garbage collector.
                    dt_Daryaft.Dispose(); dtView.Dispose(); dt_V_Ch.Dispose();
                }

                // This is reached only after every check has passed, including the case where the
                // returned-cheque warning was shown.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception thrown in the method ends here. Its message is shown as-is, and
                // the method returns false, so a failed parse or query never counts as a passed
                // validation.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
